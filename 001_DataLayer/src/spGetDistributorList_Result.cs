/*
 * Distributor result row with the validation columns first: User_ID, bp_id, verified_till,
 * Validation_ID and TerritoryCode. The full set of bp_ detail columns follows.
 */
using System;

namespace DataLayer
{
    public partial class spGetDistributorList_Result
    {
        /// <summary>
        /// User_ID is a string here, whereas the retailer row types hold User_Id as a nullable
        /// long.
        /// </summary>
        public string User_ID { get; set; }
        public string bp_id { get; set; }
        public string verified_till { get; set; }
        public decimal Validation_ID { get; set; }
        public string TerritoryCode { get; set; }

        /// <summary>
        /// bp_id1 is a second bp_id-like column, mapped separately from bp_id above.
        /// </summary>
        public string bp_id1 { get; set; }
        public string bp_owner_name { get; set; }
        public string bp_name { get; set; }

        public string bp_name_type { get; set; }
        public string bp_add1 { get; set; }
        public string bp_add2 { get; set; }
        public string bp_state { get; set; }
        public string bp_rmn { get; set; }
        public string bp_phone2 { get; set; }
        public string bp_pareto_flag { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// bp_status is a plain bool and cannot be null.
        /// </summary>
        public bool bp_status { get; set; }
        public Nullable<System.DateTime> bp_owner_dob { get; set; }
        public string bp_Super_Distributor { get; set; }
        public string bp_pest_lic { get; set; }
    }
}
