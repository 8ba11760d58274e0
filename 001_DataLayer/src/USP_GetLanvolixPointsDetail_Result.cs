/*
 * Holds one points summary row: a creation date kept as text, plus nullable integer counts for
 * earned points, three redeemed totals, available balance and TDS deduction.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetLanvolixPointsDetail_Result
    {
        public string CreatedDate { get; set; }
        public Nullable<int> EarnPoints { get; set; }
        public Nullable<int> QwikcilverRedeemedPoints { get; set; }
        public Nullable<int> PaybackRedeemedPoints { get; set; }
        public Nullable<int> AvailableBalance { get; set; }
        public Nullable<int> JmsRedeemedPoints { get; set; }
        public Nullable<int> TDSDeduction { get; set; }
    }
}
