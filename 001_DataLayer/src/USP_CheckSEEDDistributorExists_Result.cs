/*
 * Result row with three string columns, SEED_Pref_Dist_Status1 through SEED_Pref_Dist_Status3.
 */
namespace DataLayer
{
    public partial class USP_CheckSEEDDistributorExists_Result
    {
        public string SEED_Pref_Dist_Status1 { get; set; }
        public string SEED_Pref_Dist_Status2 { get; set; }
        public string SEED_Pref_Dist_Status3 { get; set; }
    }
}
