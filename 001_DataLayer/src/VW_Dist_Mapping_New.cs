/*
 * Holds the same members as VW_Dist_Mapping plus a required int TerritoryCode, but with User_ID as
 * a string instead of long?.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Dist_Mapping_New
    {
        public string User_ID { get; set; }
        public string bp_id { get; set; }
        public string verified_till { get; set; }
        public Nullable<decimal> Validation_ID { get; set; }
        public int TerritoryCode { get; set; }
    }
}
