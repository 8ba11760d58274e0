/*
 * Holds one change request row: type, user, the CR_IDKey key, bp_id, date, field name with old and
 * new values, a request status and document rejection details.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_Profile_Approval
    {
        public string CR_Type { get; set; }
        public Nullable<long> User_ID { get; set; }
        public decimal CR_IDKey { get; set; }
        public string bp_id { get; set; }
        public Nullable<System.DateTime> CR_date { get; set; }
        public string CR_Field_name { get; set; }
        public string CR_Old_Value { get; set; }
        public string CR_New_Value { get; set; }
        /// <summary>
        /// RequestStatus is an int? here, but a bool? in VW_BP_Profile_Approval_CR under the same
        /// key name, so values need converting between the two.
        /// </summary>
        public Nullable<int> RequestStatus { get; set; }
        public Nullable<bool> IsDocumentRejected { get; set; }
        public string DocumentRejectionReason { get; set; }
    }
}
