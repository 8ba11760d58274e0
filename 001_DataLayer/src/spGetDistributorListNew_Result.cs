/*
 * Distributor result row with the same nineteen properties, in the same order, as
 * spGetDistributorList1_Result.
 */
using System;

namespace DataLayer
{
    

    public partial class spGetDistributorListNew_Result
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

        public string bp_lati { get; set; }

        public string bp_long { get; set; }

        /// <summary>
        /// bp_status cannot be null here, so a row must supply true or false.
        /// </summary>
        public bool bp_status { get; set; }

        public Nullable<System.DateTime> bp_owner_dob { get; set; }

        public string bp_Super_Distributor { get; set; }

        public string bp_pest_lic { get; set; }

        public string TerritoryCode { get; set; }

        /// <summary>
        /// Validation_ID is a non-nullable decimal, while verified_till below is a string rather
        /// than a date.
        /// </summary>
        public decimal Validation_ID { get; set; }

        public string verified_till { get; set; }
    }
}
