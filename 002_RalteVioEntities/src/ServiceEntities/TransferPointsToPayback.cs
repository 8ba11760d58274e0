/*
 * Plain class with a retailer id, an int point count and a mode string.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class TransferPointsToPayback
    {
        public string Retailer_id { get; set; }
        public int Points { get; set; }
        public string Mode { get; set; }
    }
}
