/*
 * Carries a single URL string returned by a document lookup.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_getDocumentDetails_Result
    {
        public string URL { get; set; }
    }
}
