/*
 * Holds a document row with name and URL, and with the creation date and size kept as text rather
 * than typed values.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetMarketingTools_StateWise_Result
    {
        public string DocumentName { get; set; }
        public string DocumentUrl { get; set; }
        public string CreatedOn { get; set; }
        public string DocumentSize { get; set; }
    }
}
