/*
 * Holds one summary value per user, bp_id, year, month text and type, and every numeric member is
 * nullable.
 */
using System;

namespace DataLayer
{
    public class VW_Sales_Summary
    {
        public Nullable<long> User_Id { get; set; }
        public string bp_id { get; set; }
        public Nullable<int> ss_year { get; set; }
        public string ss_month { get; set; }
        public string ss_type { get; set; }
        public Nullable<double> ss_Value { get; set; }
    }
}
