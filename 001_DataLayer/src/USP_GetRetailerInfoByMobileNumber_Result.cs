/*
 * Holds the identifiers found for one retailer: RootsID, CP and SEED retailer ids, LOB and LCN,
 * all strings.
 */
namespace DataLayer
{
    public partial class USP_GetRetailerInfoByMobileNumber_Result
    {
        public string RootsID { get; set; }
        public string CPRetailerID { get; set; }
        public string SEEDRetailerID { get; set; }
        public string LOB { get; set; }
        public string LCN { get; set; }
    }
}
