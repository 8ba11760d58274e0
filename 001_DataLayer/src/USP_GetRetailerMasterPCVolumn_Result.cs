/*
 * Holds one product volume line; the quantity is text, not a number.
 */
namespace DataLayer
{
    public partial class USP_GetRetailerMasterPCVolumn_Result
    {
        public string ProductName { get; set; }
        public string ProductQuantity { get; set; }
        public string VolumeType { get; set; }
    }
}
