/*
 * Holds one row pairing a Retailer_ID with its old and new primary mobile numbers, plus channel
 * and creation details; the class has no behaviour.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB
    {
        public int RecordID { get; set; }
        public string Retailer_ID { get; set; }
        public string Old_Primary_MobileNo { get; set; }
        public string New_Primary_MobileNo { get; set; }
        public string Channel { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string CreatedBy { get; set; }
    }
}
