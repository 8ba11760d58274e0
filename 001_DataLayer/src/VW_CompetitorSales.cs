/*
 * Holds one competitor sales row: an AutoID, the retailer, CID and brand, a revenue figure,
 * context, channel and creation audit fields.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_CompetitorSales
    {
        public decimal AutoID { get; set; }
        public string RetailerId { get; set; }
        public string CID { get; set; }
        public string Brand_Id { get; set; }
        /// <summary>
        /// Brand_Rev is a nullable double, so sums pick up binary rounding: 0.1 + 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public Nullable<double> Brand_Rev { get; set; }
        public string Context { get; set; }
        public string Channel { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
