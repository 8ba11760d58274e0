/*
 * Holds one tagging row: a Retailer_id, tag text and tag year, and created and modified audit
 * fields.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_AddRetailerTagging
    {
        public string Retailer_id { get; set; }
        public string Contribution_Tag { get; set; }
        public string Contribution_Tag_Year { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Modifiedby { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        /// <summary>
        /// RecordStatus is a nullable bool, so filters must decide how a null counts.
        /// </summary>
        public Nullable<bool> RecordStatus { get; set; }
    }
}
