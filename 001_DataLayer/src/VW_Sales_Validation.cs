/*
 * Holds, for one user and bp_id, the sales_entered_till_dt date together with who validated the
 * sales, in which role, and when.
 */
using System;

namespace DataLayer
{
    public class VW_Sales_Validation
    {
        public Nullable<long> User_ID { get; set; }
        public string bp_id { get; set; }
        public Nullable<System.DateTime> sales_entered_till_dt { get; set; }
        public string sales_validated_by { get; set; }
        public string sales_validated_by_role { get; set; }
        public Nullable<System.DateTime> sales_validated_dt { get; set; }
    }
}
