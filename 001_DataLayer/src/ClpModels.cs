/*
 * Two plain data holders with no logic: one describes a customer's device registration (mobile
 * number, device id and token, auth token, device type, create and modify times), the other a
 * demographic file record with its content, type and status. Nullable members stay null until
 * assigned, so readers must check HasValue first.
 */
namespace DataLayer
{
    using System;

    public partial class Clp_Cust_HeaderRequst_Result
    {
        public int ID { get; set; }
        public string Cust_Id { get; set; }
        /// <summary>
        /// Held as a number, so any leading zeros in an entered mobile number are lost.
        /// </summary>
        public Nullable<long> MobileNo { get; set; }
        public string DeviceId { get; set; }
        public string DeviceToken { get; set; }
        public Nullable<System.DateTime> CreateDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public string DeviceType { get; set; }
        public string AuthToken { get; set; }
    }

    public partial class DemogFileDetail
    {
        public decimal DemogID { get; set; }
        public string RetailerID { get; set; }
        public string FileName { get; set; }
        public string TypeOfDemog { get; set; }
        public string FileContent { get; set; }
        public Nullable<int> FileId { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string DemogStatus { get; set; }
        public Nullable<System.DateTime> StatusUpdatedOn { get; set; }
    }
}
