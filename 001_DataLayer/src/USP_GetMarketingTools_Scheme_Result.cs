/*
 * Holds the same document row as the plain marketing-tools result plus an LOB string; the date and
 * size stay text.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetMarketingTools_Scheme_Result
    {
        public string DocumentName { get; set; }
        public string DocumentUrl { get; set; }
        public string CreatedOn { get; set; }
        public string DocumentSize { get; set; }
        public string LOB { get; set; }
    }
}
