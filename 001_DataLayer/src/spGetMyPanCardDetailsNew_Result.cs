/*
 * Result row with three strings: firm_name, pan_number and FirmType.
 */
namespace DataLayer
{
    public partial class spGetMyPanCardDetailsNew_Result
    {
        public string firm_name { get; set; }
        public string pan_number { get; set; }
        public string FirmType { get; set; }
    }
}
