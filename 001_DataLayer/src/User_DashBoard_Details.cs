/*
 * Holds a User_id, a bp_pareto_flag, an etqrd_year and four etqrd counts. Every numeric column is
 * nullable, so any of them may be null.
 */
using System;

namespace DataLayer
{
    public partial class User_DashBoard_Details
    {
        public Nullable<long> User_id { get; set; }
        public string bp_pareto_flag { get; set; }
        public Nullable<int> etqrd_year { get; set; }
        public Nullable<int> etqrd_enroll { get; set; }
        public Nullable<int> etqrd_trans { get; set; }
        public Nullable<int> etqrd_qual { get; set; }
        public Nullable<int> etqrd_redeem { get; set; }
    }
}
