/*
 * Carries a subset of VW_bp_collaterals: record_id, coll_type, bp_id, coll_url and CreatedOn, with
 * the same types, so values copy across by name.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_bp_collaterals_ProfileImage
    {
        public int record_id { get; set; }
        public string coll_type { get; set; }
        public string bp_id { get; set; }
        public string coll_url { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
