/*
 * Has the same three fields as spGetMyPanCardDetailsNew_Result, plus the strings PAN_DOC_URL and
 * Firm_Service.
 */
namespace DataLayer
{
    public partial class spGetMyPanCardDetailsNew_Result1
    {
        public string firm_name { get; set; }
        public string pan_number { get; set; }
        public string FirmType { get; set; }
        public string PAN_DOC_URL { get; set; }
        public string Firm_Service { get; set; }
    }
}
