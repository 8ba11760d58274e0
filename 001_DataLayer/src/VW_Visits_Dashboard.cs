/*
 * Row shape for grouped visit counts per user, split by pareto flag, type and visit type.
 */
using System;

namespace DataLayer
{
    public class VW_Visits_Dashboard
    {
        public Nullable<long> User_Id { get; set; }
        public string bp_pareto_flag { get; set; }
        public string Type { get; set; }
        public string VisitType { get; set; }
        public Nullable<int> FinalCount { get; set; }
    }
}
