/*
 * Holds a geography's code, name and type as three strings per row.
 */
namespace DataLayer
{
    public partial class USP_CPWorkerGeographyDetails_Result
    {
        public string GeographyCode { get; set; }
        public string GeographyName { get; set; }
        public string GeographyType { get; set; }
    }
}
