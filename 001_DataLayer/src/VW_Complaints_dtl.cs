/*
 * Holds one response entry for a complaint id, with its date, text and author, keyed by a decimal
 * RecordId.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Complaints_dtl
    {
        public decimal RecordId { get; set; }
        public string cmplnt_id { get; set; }
        public Nullable<System.DateTime> cmplnt_response_dt { get; set; }
        public string cmplnt_response_dtls { get; set; }
        public string cmplnt_response_by { get; set; }
    }
}
