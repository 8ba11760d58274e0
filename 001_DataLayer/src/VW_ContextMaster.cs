namespace DataLayer
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_ContextMaster
    {
        /// <summary>
        /// Single text column of contexts.
        /// </summary>
        public string Context { get; set; }
    }
}
