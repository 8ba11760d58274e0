/*
 * Holds one validation record for a Dist_code with four verifier levels, each made of a name, a
 * date and a month, plus reason and comment text for levels 2 to 4.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_Sales_Validation_Master
    {
        public decimal Validation_ID { get; set; }
        public string Dist_code { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        /// <summary>
        /// Level 1 has no reason or comment fields, unlike L2 to L4, and the class does not enforce
        /// that levels are filled in order.
        /// </summary>
        public string Verifier_L1 { get; set; }
        public Nullable<System.DateTime> Verifier_L1_Date { get; set; }
        /// <summary>
        /// L1_Month through L4_Month are full DateTime values, so any day or time part they carry
        /// is kept as given.
        /// </summary>
        public Nullable<System.DateTime> L1_Month { get; set; }
        public string Verifier_L2 { get; set; }
        public Nullable<System.DateTime> Verifier_L2_Date { get; set; }
        public Nullable<System.DateTime> L2_Month { get; set; }
        public string Verifier_L3 { get; set; }
        public Nullable<System.DateTime> Verifier_L3_Date { get; set; }
        public Nullable<System.DateTime> L3_Month { get; set; }
        public string Verifier_L4 { get; set; }
        public Nullable<System.DateTime> Verifier_L4_Date { get; set; }
        public Nullable<System.DateTime> L4_Month { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<bool> RecordStatus { get; set; }
        public string L2_Reason { get; set; }
        public string L2_Comment { get; set; }
        public string L3_Reason { get; set; }
        public string L3_Comment { get; set; }
        public string L4_Reason { get; set; }
        public string L4_Comment { get; set; }
        public string Mode { get; set; }
        public string TerritoryCode { get; set; }
    }
}
