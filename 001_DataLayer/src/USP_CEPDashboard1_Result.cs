/*
 * One dashboard row: a Title, a nullable Value and a required int Index.
 */
using System;

namespace DataLayer
{
    public partial class USP_CEPDashboard1_Result
    {
        public string Title { get; set; }
        public Nullable<int> Value { get; set; }
        public int Index { get; set; }
    }
}
