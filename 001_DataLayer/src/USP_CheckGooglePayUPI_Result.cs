/*
 * One result row with a non-nullable int Status and a Message string.
 */
namespace DataLayer
{
    public partial class USP_CheckGooglePayUPI_Result
    {
        public int Status { get; set; }
        public string Message { get; set; }
    }
}
