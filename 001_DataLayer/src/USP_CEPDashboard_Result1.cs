/*
 * Same three fields as USP_CEPDashboard_Result: Title, nullable Value and int Index.
 */
using System;

namespace DataLayer
{
    public partial class USP_CEPDashboard_Result1
    {
        public string Title { get; set; }
        public Nullable<int> Value { get; set; }
        public int Index { get; set; }
    }
}
