namespace DataLayer
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_Mapping
    {
        /// <summary>
        /// Links a partner to its parent by id.
        /// </summary>
        public string bp_id { get; set; }
        public string parent_bp_id { get; set; }
    }
}
