/*
 * Holds one sales detail row by user, bp_id, year, month and product; sd_Qty may be null, while
 * sd_revenue is a non-nullable int.
 */
using System;

namespace DataLayer
{
    public class VW_Sales_Detail
    {
        public int User_ID { get; set; }
        public string bp_id { get; set; }
        public string parent_bp_id { get; set; }
        public int sd_year { get; set; }
        public string sd_month { get; set; }
        public string sd_type { get; set; }
        public int prod_id { get; set; }
        public Nullable<int> sd_Qty { get; set; }
        public int sd_revenue { get; set; }
    }
}
