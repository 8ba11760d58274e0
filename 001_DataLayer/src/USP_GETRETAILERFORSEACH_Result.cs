/*
 * Holds one retailer row as settable properties. It stores a user id, identity and name fields,
 * loyalty and classification values, address, contact numbers, category and flag text, enrolment,
 * transaction, qualification and redeem dates, coordinates, a status flag, data entry and
 * verification limits, and a contest flag. No logic lives here; values are only stored and read.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GETRETAILERFORSEACH_Result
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
        /// <summary>
        /// bp_lati and bp_long are strings, so any numeric use needs parsing first.
        /// </summary>
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        public Nullable<bool> bp_status { get; set; }
        public Nullable<System.DateTime> bp_data_entry_till { get; set; }
        public Nullable<System.DateTime> bp_data_verified_till { get; set; }
        public string bp_data_tobeverified_by { get; set; }
        public Nullable<bool> ThreeDContest { get; set; }
    }
}
