/*
 * Holds one distributor row as settable properties. It stores user and bp ids, a verified_till
 * value kept as text, a required decimal validation id, a territory code, a second bp id, names,
 * address, state, phone numbers, a pareto flag, coordinates, a non-null status, an optional owner
 * birth date and two further text fields.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetDistributorDetailsForSpecificTSH_Result
    {
        public string User_ID { get; set; }
        public string bp_id { get; set; }
        public string verified_till { get; set; }
        public decimal Validation_ID { get; set; }
        public string TerritoryCode { get; set; }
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
        public bool bp_status { get; set; }
        public Nullable<System.DateTime> bp_owner_dob { get; set; }
        public string bp_Super_Distributor { get; set; }
        public string bp_pest_lic { get; set; }
    }
}
