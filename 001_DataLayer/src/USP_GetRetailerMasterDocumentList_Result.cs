/*
 * Holds one document entry: type, URL, an optional creation time and a source string.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerMasterDocumentList_Result
    {
        public string DocType { get; set; }
        public string URL { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Source { get; set; }
    }
}
