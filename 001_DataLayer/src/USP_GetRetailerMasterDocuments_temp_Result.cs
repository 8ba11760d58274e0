/*
 * Holds one document type and URL pair as plain strings.
 */
namespace DataLayer
{
    public partial class USP_GetRetailerMasterDocuments_temp_Result
    {
        public string DocType { get; set; }
        public string URL { get; set; }
    }
}
