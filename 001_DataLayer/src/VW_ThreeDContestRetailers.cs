/*
 * Holds one retailer's details for a ProgramId: names, loyalty card fields, address, phones,
 * category flags, key dates and coordinates.
 */
using System;

namespace DataLayer
{
    public class VW_ThreeDContestRetailers
    {
        public int User_Id { get; set; }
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
        /// <summary>
        /// bp_enroll_dt is a non-nullable DateTime that reads DateTime.MinValue when unset, while
        /// the other _dt fields are strings that need parsing.
        /// </summary>
        public System.DateTime bp_enroll_dt { get; set; }
        public string bp_lasttrans_dt { get; set; }
        public string bp_qual_dt { get; set; }
        public string bp_lastredeem_dt { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// bp_status is Nullable&lt;bool&gt;, so null is distinct from false.
        /// </summary>
        public Nullable<bool> bp_status { get; set; }
        /// <summary>
        /// The data-entry and verification "till" fields are plain strings, and no date format is
        /// enforced on them.
        /// </summary>
        public string bp_data_entry_till { get; set; }
        public string bp_data_verified_till { get; set; }
        public string bp_data_tobeverified_by { get; set; }
        public int ProgramId { get; set; }
    }
}
