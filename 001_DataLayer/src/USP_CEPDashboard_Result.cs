/*
 * One dashboard row: a Title, a nullable int Value and a non-nullable Index.
 */
using System;

namespace DataLayer
{
    public partial class USP_CEPDashboard_Result
    {
        public string Title { get; set; }
        public Nullable<int> Value { get; set; }
        public int Index { get; set; }
    }
}
