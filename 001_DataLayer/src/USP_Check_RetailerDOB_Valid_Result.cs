/*
 * Result row of three strings: PanStatus, dobStatus and FirmType.
 */
namespace DataLayer
{
    public partial class USP_Check_RetailerDOB_Valid_Result
    {
        public string PanStatus { get; set; }
        public string dobStatus { get; set; }
        public string FirmType { get; set; }
    }
}
