/*
 * Row shape for one card dispatch record covering customer, courier, tracking, delivery and return
 * details, plus audit dates and status.
 */
using System;

namespace DataLayer
{
    public class VW_upld_CardDispatchDetail
    {
        public decimal Record_ID { get; set; }
        public Nullable<int> SR_No { get; set; }
        public string Retailer_id { get; set; }
        public string Month { get; set; }
        public string TypeOfCase { get; set; }
        /// <summary>
        /// Date and the dispatch, delivery, return and status dates below are plain strings, so
        /// they are neither parsed nor validated here, unlike the nullable DateTime audit fields at
        /// the end.
        /// </summary>
        public string Date { get; set; }
        public string Vendor { get; set; }
        public string Courier { get; set; }
        public string Customer_Name { get; set; }
        public string Mobile_No { get; set; }
        public string City { get; set; }
        /// <summary>
        /// Pincode is numeric, so any leading zero in an entered code is not kept.
        /// </summary>
        public Nullable<long> Pincode { get; set; }
        public string CardNo { get; set; }
        public string Ref_No { get; set; }
        public string LOT { get; set; }
        public string PromoCode { get; set; }
        public string File_Name { get; set; }
        public string AWB_No { get; set; }
        public string DispatchDate { get; set; }
        public string STS { get; set; }
        public string DelDate { get; set; }
        public string RecdBy { get; set; }
        public string RTODate { get; set; }
        public string RTOReason { get; set; }
        public string STSRecdDate { get; set; }
        /// <summary>
        /// RETAIL_ID is a separate property from Retailer_id; the two are not linked in this class.
        /// </summary>
        public string RETAIL_ID { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> Status { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> DelDate_Calling { get; set; }
    }
}
