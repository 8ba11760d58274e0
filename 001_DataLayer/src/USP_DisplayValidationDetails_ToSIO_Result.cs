/*
 * Result row of a four-level validation record. It holds a Validation_ID, a month per level from
 * L1 to L4, and a reason and comment for levels L2 to L4. It also holds audit columns, a
 * TerritoryCode, and a verifier name and date for each of the four levels.
 */
using System;

namespace DataLayer
{
    public partial class USP_DisplayValidationDetails_ToSIO_Result
    {
        public Nullable<decimal> Validation_ID { get; set; }
        /// <summary>
        /// L1 has only a month; the reason and comment columns start at L2.
        /// </summary>
        public Nullable<System.DateTime> L1_Month { get; set; }
        public string L2_Reason { get; set; }
        public string L2_Comment { get; set; }
        public Nullable<System.DateTime> L2_Month { get; set; }
        public string L3_Reason { get; set; }
        public string L3_Comment { get; set; }
        public Nullable<System.DateTime> L3_Month { get; set; }
        public string L4_Reason { get; set; }
        public string L4_Comment { get; set; }
        public Nullable<System.DateTime> L4_Month { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        /// <summary>
        /// RecordStatus is a nullable bool and can be true, false or null.
        /// </summary>
        public Nullable<bool> RecordStatus { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Mode { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string TerritoryCode { get; set; }
        public Nullable<System.DateTime> Verifier_L1_Date { get; set; }
        public Nullable<System.DateTime> Verifier_L2_Date { get; set; }
        public Nullable<System.DateTime> Verifier_L3_Date { get; set; }
        public Nullable<System.DateTime> Verifier_L4_Date { get; set; }
        /// <summary>
        /// These four verifier name strings are the columns this type has beyond
        /// USP_DisplayVerificationDetails_ForSIO_test3_Result.
        /// </summary>
        public string Verifier_L1 { get; set; }
        public string Verifier_L2 { get; set; }
        public string Verifier_L3 { get; set; }
        public string Verifier_L4 { get; set; }
    }
}
