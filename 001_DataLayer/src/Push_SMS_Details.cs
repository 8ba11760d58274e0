/*
 * Carries one SMS record as plain properties: the recipient ContactNo, the SMS_Text, and columns
 * for tracking it, with no behaviour of its own.
 */
using System;

namespace DataLayer
{
    public partial class Push_SMS_Details
    {
        public decimal SMS_ID { get; set; }
        public string ContactNo { get; set; }
        public string SMS_Text { get; set; }
        /// <summary>
        /// IsSent is a nullable int, so a row can have no value here at all, which is distinct from
        /// any number.
        /// </summary>
        public Nullable<int> IsSent { get; set; }
        public Nullable<System.DateTime> ReceivedDate { get; set; }
        public Nullable<System.DateTime> SentDate { get; set; }
        public string URLStatus { get; set; }
        public string EnteredBy { get; set; }
        public string SentFor { get; set; }
        public Nullable<decimal> LoginID { get; set; }
        public string Category { get; set; }
    }
}
