/*
 * Pairs a distributor code with its name; both may be null strings.
 */
namespace DataLayer
{
    public partial class USP_GetDistributorList_Result
    {
        public string dis_code { get; set; }
        public string dis_name { get; set; }
    }
}
