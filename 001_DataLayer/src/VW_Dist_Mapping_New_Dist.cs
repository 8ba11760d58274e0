/*
 * Holds a mapping row with a required int User_ID, name, bp_id and text TerritoryCode. CreatedOn
 * is an int? here, not a date.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Dist_Mapping_New_Dist
    {
        public int User_ID { get; set; }
        public string Name { get; set; }
        public string bp_id { get; set; }
        public string TerritoryCode { get; set; }
        public Nullable<int> CreatedOn { get; set; }
    }
}
