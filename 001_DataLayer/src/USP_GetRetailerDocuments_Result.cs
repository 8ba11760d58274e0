/*
 * Pairs a document type with its URL, both as strings.
 */
namespace DataLayer
{
    public partial class USP_GetRetailerDocuments_Result
    {
        public string DocType { get; set; }
        public string URL { get; set; }
    }
}
