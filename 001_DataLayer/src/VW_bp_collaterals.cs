/*
 * Holds one collateral row for a bp_id: channel, date, type, status, URL, details, a pre_request
 * string and created and modified audit fields, keyed by a required int record_id.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_bp_collaterals
    {
        public int record_id { get; set; }
        public string bp_id { get; set; }
        public string Coll_Channel { get; set; }
        /// <summary>
        /// bp_Coll_date, CreatedOn and ModifiedOn are each optional, so any date filter must handle
        /// null first.
        /// </summary>
        public Nullable<System.DateTime> bp_Coll_date { get; set; }
        public string coll_type { get; set; }
        public string coll_status { get; set; }
        public string coll_url { get; set; }
        public string Coll_details { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string pre_request { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
    }
}
