/*
 * Holds a retailer profile row whose address, PIN, contact and email fields are all strings; only
 * the birth date is typed, and it is nullable so a missing value maps to null.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_getRetailerDetailsForProfileUpdate_Result
    {
        public string RetailerID { get; set; }
        public string PINCode { get; set; }
        public string District { get; set; }
        public string State { get; set; }
        public string Shop_Address1 { get; set; }
        public string Shop_Address2 { get; set; }
        public string Primary_Mobile { get; set; }
        public string Email { get; set; }
        public Nullable<DateTime> Retailer_DoB { get; set; }
    }
}
