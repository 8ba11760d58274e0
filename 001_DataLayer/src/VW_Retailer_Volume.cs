/*
 * Holds one product quantity row for a retailer, with a Volume_type text and audit fields;
 * Product_Quantity is a nullable decimal, so null means no quantity.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_Volume
    {
        public int RecordID { get; set; }
        public string Retailer_id { get; set; }
        public string Volume_type { get; set; }
        public string Product_name { get; set; }
        public Nullable<decimal> Product_Quantity { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
