/*
 * Holds one distributor as a code and a name, both strings.
 */
namespace DataLayer
{
    public partial class USP_GetDistributorListBySubTerritoryCode_Result
    {
        public string dis_code { get; set; }
        public string dis_name { get; set; }
    }
}
