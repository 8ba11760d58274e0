/*
 * Result row naming a retailer by four strings: Retailer_id, Firm_Name, TerritoryCode and SIO.
 */
namespace DataLayer
{
    public partial class USP_CheckPANCardNo_Result
    {
        public string Retailer_id { get; set; }
        public string Firm_Name { get; set; }
        public string TerritoryCode { get; set; }
        public string SIO { get; set; }
    }
}
