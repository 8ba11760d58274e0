/*
 * Retailer data row with a nullable User_Id and bp_ strings for identity, loyalty, address,
 * contact, category and coordinates. It also holds four nullable bp_ dates, a nullable bp_status,
 * and data-entry and verification tracking columns. Its columns match Ret_Temp_data, plus one
 * more.
 */
using System;

namespace DataLayer
{
    public partial class tblAppRetailerData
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
        /// <summary>
        /// Each of these four dates is nullable, so a missing value reads as null.
        /// </summary>
        public Nullable<System.DateTime> bp_enroll_dt { get; set; }
        public Nullable<System.DateTime> bp_lasttrans_dt { get; set; }
        public Nullable<System.DateTime> bp_qual_dt { get; set; }
        public Nullable<System.DateTime> bp_lastredeem_dt { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// bp_status is a nullable bool and can be true, false or null.
        /// </summary>
        public Nullable<bool> bp_status { get; set; }
        public Nullable<System.DateTime> bp_data_entry_till { get; set; }
        public Nullable<System.DateTime> bp_data_verified_till { get; set; }
        public string bp_data_tobeverified_by { get; set; }
        /// <summary>
        /// bp_SubTerritoryCode is the one column this type has beyond Ret_Temp_data.
        /// </summary>
        public string bp_SubTerritoryCode { get; set; }
    }
}
