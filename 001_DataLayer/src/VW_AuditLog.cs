/*
 * Holds one audit entry recording a column's old and new text, the table and row, and who changed
 * it and when.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_AuditLog
    {
        public decimal LogID { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// RowID is an optional decimal, while LogID is required and reads 0m when unset.
        /// </summary>
        public Nullable<decimal> RowID { get; set; }
        public string ColumnName { get; set; }
        public string OldData { get; set; }
        public string NewData { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
    }
}
