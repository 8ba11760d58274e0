/*
 * Holds one retailer contest row: ids, required decimal purchase and inventory figures, a rating,
 * an image URL and a contest id. Its collateral and inventory start and end dates are kept as
 * strings.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerDisplayContest_Result
    {
        public string RetailerId { get; set; }
        public Nullable<long> UserID { get; set; }
        public decimal CumulativePurchase { get; set; }
        public decimal Inventory { get; set; }
        public string Rating { get; set; }
        public string Image_Url { get; set; }
        public int DisplayContestId { get; set; }
        public string CollateralStartDate { get; set; }
        public string CollateralEndDate { get; set; }
        public string InventoryStartDate { get; set; }
        public string InventoryEndDate { get; set; }
    }
}
