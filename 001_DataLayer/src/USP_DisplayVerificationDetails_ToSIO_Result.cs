/*
 * Carries one verification record as settable properties with no logic. It holds an identifier, a
 * level 1 month, reason, comment and month for levels 2 to 4, a date, a status flag, audit fields,
 * a mode, a territory code, and one verifier date for each of levels 1 to 4. Being partial, it can
 * be extended by other declarations of the same class.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_DisplayVerificationDetails_ToSIO_Result
    {
        public Nullable<decimal> Validation_ID { get; set; }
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
        /// Null means no status was supplied, which is distinct from false.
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
    }
}
