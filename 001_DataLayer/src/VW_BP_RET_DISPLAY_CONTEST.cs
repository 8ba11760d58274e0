/*
 * Repeats every member of VW_BP_RET with identical names and types and adds an optional ProgramId.
 * An instance can therefore be filled from a VW_BP_RET by copying property by property and then
 * setting ProgramId.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_RET_DISPLAY_CONTEST
    {
        public Nullable<long> User_Id { get; set; }
        public string bp_id { get; set; }
        public string bp_owner_name { get; set; }
        public string bp_name { get; set; }
        public string bp_name_type { get; set; }
        public string bp_loyalty_id { get; set; }
        public string bp_loyalty_card_type { get; set; }
        public string bp_Revenue_Classification { get; set; }
        public string bp_add1 { get; set; }
        public string bp_add2 { get; set; }
        public string bp_state { get; set; }
        public string bp_rmn { get; set; }
        public string bp_phone2 { get; set; }
        public string bp_cat { get; set; }
        public string bp_pareto_flag { get; set; }
        public Nullable<System.DateTime> bp_enroll_dt { get; set; }
        public Nullable<System.DateTime> bp_lasttrans_dt { get; set; }
        public Nullable<System.DateTime> bp_qual_dt { get; set; }
        public Nullable<System.DateTime> bp_lastredeem_dt { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// bp_status is nullable here, unlike the plain bool in VW_BP_DIST.
        /// </summary>
        public Nullable<bool> bp_status { get; set; }
        public Nullable<System.DateTime> bp_data_entry_till { get; set; }
        public Nullable<System.DateTime> bp_data_verified_till { get; set; }
        public string bp_data_tobeverified_by { get; set; }
        /// <summary>
        /// ThreeDContest and ProgramId are both optional and are not tied to each other, so a row
        /// may carry a ProgramId while ThreeDContest is null or false.
        /// </summary>
        public Nullable<bool> ThreeDContest { get; set; }
        public Nullable<int> ProgramId { get; set; }
    }
}
