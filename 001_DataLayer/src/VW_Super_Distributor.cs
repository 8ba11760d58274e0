/*
 * Holds one distributor's contact, code and audit details as plain string, date and flag
 * properties, with no behaviour.
 */
using System;

namespace DataLayer
{
    public class VW_Super_Distributor
    {
        public string sd_id { get; set; }
        public string sd_name { get; set; }
        public string ContactPerson { get; set; }
        public string PrimaryMobileNumber { get; set; }
        public string SecondaryMobileNumber { get; set; }
        public string Email { get; set; }
        public string PB_PromotionCode { get; set; }
        public string LMID { get; set; }
        public string LTID { get; set; }
        public string ParentLMID { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<bool> RecordStatus { get; set; }
        /// <summary>
        /// RecordStatus and Identity_flag are Nullable&lt;bool&gt;, so each has three states, and a
        /// null must be handled apart from false.
        /// </summary>
        public Nullable<bool> Identity_flag { get; set; }
        public string PB_PromotionalId { get; set; }
        /// <summary>
        /// PrivateKey and PartnerAuthKey are ordinary public string properties, readable by any
        /// code that holds an instance.
        /// </summary>
        public string PrivateKey { get; set; }
        public string PartnerAuthKey { get; set; }
        public string BillingReportEmailId { get; set; }
    }
}
