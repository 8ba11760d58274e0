/*
 * Carries one verification record as settable properties with no behaviour of its own. It holds an
 * identifier, a level 1 month, reason, comment and month for levels 2 to 4, a date, a status flag,
 * created and modified audit values, a mode, a territory code, and verifier dates and values per
 * level. The class is partial, so other declarations of it in this namespace may add members.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_DisplayVerificationDetails_ToSIO_New_Result
    {
        /// <summary>
        /// A nullable decimal, so an absent identifier reads as null rather than zero.
        /// </summary>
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
        public Nullable<System.DateTime> Verifier_L1 { get; set; }
        public string Verifier_L2 { get; set; }
        public string Verifier_L3 { get; set; }
        public string Verifier_L4 { get; set; }
    }
}
