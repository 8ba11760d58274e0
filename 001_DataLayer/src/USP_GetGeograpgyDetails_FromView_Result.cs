/*
 * Holds one geography node: its code and name, the parent code, head code and name, a type, and a
 * required integer batch order.
 */
namespace DataLayer
{
    public partial class USP_GetGeograpgyDetails_FromView_Result
    {
        public string GeographyCode { get; set; }
        public string GeographyName { get; set; }
        public string ParentGeography { get; set; }
        public string GeographyHeadCode { get; set; }
        public string GeographyHeadName { get; set; }
        public string GeographyType { get; set; }
        public int BatchOrder { get; set; }
    }
}
