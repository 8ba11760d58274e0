namespace DataLayer
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_Mapping_SalesEntry
    {
        /// <summary>
        /// Parent mapping with the territory code attached.
        /// </summary>
        public string bp_id { get; set; }
        public string parent_bp_id { get; set; }
        public string TerritoryCode { get; set; }
    }
}
