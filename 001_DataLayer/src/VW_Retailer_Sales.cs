/*
 * Holds one sales line linking a distributor code, a retailer and a product on a date, with three
 * separate nullable quantity figures.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_Sales
    {
        public decimal Retailer_Sales_ID { get; set; }
        public string Dis_code { get; set; }
        public string RetailerId { get; set; }
        /// <summary>
        /// Date and RecordStatus are non-nullable, so an unset instance reads DateTime.MinValue and
        /// false rather than null.
        /// </summary>
        public System.DateTime Date { get; set; }
        public decimal ProductId { get; set; }
        public Nullable<double> Quntity { get; set; }
        public Nullable<double> InputQty { get; set; }
        public Nullable<double> ScanQty { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string Data_Entry_Method { get; set; }
        public bool RecordStatus { get; set; }
    }
}
