/*
 * Holds one row of bp_ fields (names, addresses, phone, flags, position strings and owner date of
 * birth) together with bp_Super_Distributor and bp_pest_lic.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_DIST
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
        /// bp_status here is a plain bool that defaults to false, whereas VW_BP_RET holds it as
        /// bool?, so copying from there needs GetValueOrDefault(), which turns null into false.
        /// </summary>
        public bool bp_status { get; set; }
        public Nullable<System.DateTime> bp_owner_dob { get; set; }
        public string bp_Super_Distributor { get; set; }
        public string bp_pest_lic { get; set; }
    }
}
