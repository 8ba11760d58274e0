/*
 * Plain quantity row pairing a volume type and a product name with a decimal quantity.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class RetailerVolume
    {
        public string VolumeType { get; set; }
        public string ProductName { get; set; }
        public decimal ProductQuantity { get; set; }
    }
}
