/*
 * Matches VW_Dist_Mapping_New, except that Validation_ID is a non-nullable decimal here and reads
 * 0m when unset.
 */
namespace DataLayer
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Dist_Mapping_New_1
    {
        public string User_ID { get; set; }
        public string bp_id { get; set; }
        public string verified_till { get; set; }
        public decimal Validation_ID { get; set; }
        public int TerritoryCode { get; set; }
    }
}
