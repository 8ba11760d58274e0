/*
 * Result row of distributor details. It holds bp_ strings for identity, address, contact and
 * coordinates, a bp_status, and a bp_owner_dob. It also has bp_Super_Distributor and bp_pest_lic,
 * then TerritoryCode, Validation_ID and verified_till.
 */
using System;

namespace DataLayer
{
    public partial class spGetDistributorList1_Result
    {
        public string bp_id { get; set; }
        public string bp_owner_name { get; set; }
        public string bp_name { get; set; }
        public string bp_name_type { get; set; }
        public string bp_add1 { get; set; }
        public string bp_add2 { get; set; }
        public string bp_state { get; set; }
        public string bp_rmn { get; set; }
        public string bp_phone2 { get; set; }
        public string bp_pareto_flag { get; set; }
        /// <summary>
        /// bp_lati and bp_long are strings, so any numeric use of them needs parsing.
        /// </summary>
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// bp_status is a non-nullable bool here, unlike the nullable bp_status of
        /// tblAppRetailerData.
        /// </summary>
        public bool bp_status { get; set; }
        public Nullable<System.DateTime> bp_owner_dob { get; set; }
        public string bp_Super_Distributor { get; set; }
        public string bp_pest_lic { get; set; }
        public string TerritoryCode { get; set; }
        public decimal Validation_ID { get; set; }
        public string verified_till { get; set; }
    }
}
