/*
 * Maps one bp_id to six nullable int fields, one per named level from sales_exec to sales_md,
 * where null means nothing is set at that level.
 */
using System;

namespace DataLayer
{
    public class VW_Sales_orgn
    {
        public string bp_id { get; set; }
        public Nullable<int> sales_exec { get; set; }
        public Nullable<int> sales_asm { get; set; }
        public Nullable<int> sales_rsm { get; set; }
        public Nullable<int> sales_rbm { get; set; }
        public Nullable<int> sales_dir { get; set; }
        public Nullable<int> sales_md { get; set; }
    }
}
