/*
 * A Title with a decimal Value that cannot be null and a nullable Index, the reverse of the other
 * dashboard rows.
 */
using System;

namespace DataLayer
{
    public partial class USP_CEPDashboardProductPurchase_Result
    {
        public string Title { get; set; }
        public Nullable<int> Index { get; set; }
        public decimal Value { get; set; }
    }
}
