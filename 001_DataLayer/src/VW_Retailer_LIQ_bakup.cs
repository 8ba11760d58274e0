/*
 * Holds the same retailer properties as VW_Retailer_LIQ, with the same names, types and order,
 * again as bare auto-properties without logic. The two are unrelated types with no shared base or
 * conversion here, so moving data between them means copying each property. A property added to
 * one class does not appear in the other.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_LIQ_bakup
    {
        /// <summary>
        /// Ret_ID is the only non-nullable member, so when unset it reads 0 rather than null,
        /// unlike every other member.
        /// </summary>
        public decimal Ret_ID { get; set; }
        public string Retailer_id { get; set; }
        public string New_To_RC { get; set; }
        public string Firm_Name { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        /// <summary>
        /// Mobile and telephone values are free text, and nothing here checks digits, length, or
        /// that Primary_Mobile differs from Secondary_Mobile.
        /// </summary>
        public string Primary_Mobile { get; set; }
        public string Secondary_Mobile { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        public Nullable<System.DateTime> Retailer_DoB { get; set; }
        public string Ret_Gender { get; set; }
        public string Shop_Address1 { get; set; }
        public string Shop_Address2 { get; set; }
        public string Shop_Address3 { get; set; }
        public string Shop_Address4 { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string PINCode { get; set; }
        public string Preferred_Distributor { get; set; }
        public string Preferred_Distributor2 { get; set; }
        /// <summary>
        /// AssignTo is Nullable&lt;int&gt;, so null and 0 are different states.
        /// </summary>
        public Nullable<int> AssignTo { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        /// <summary>
        /// ChequeAmount and the turnover members are Nullable&lt;decimal&gt;, so money sums need a
        /// null check or GetValueOrDefault before adding.
        /// </summary>
        public Nullable<decimal> ChequeAmount { get; set; }
        public string BankName { get; set; }
        public string Pesticide_Number { get; set; }
        public string PAN_Number { get; set; }
        public string Ser_Tax_Number { get; set; }
        public string VAT_Number { get; set; }
        public Nullable<decimal> Annual_Turnover { get; set; }
        public Nullable<decimal> Raltevio_Turnover { get; set; }
        public Nullable<System.DateTime> Shop_Opening_Date { get; set; }
        public string Revenue_Category { get; set; }
        public string Contributor_Type { get; set; }
        public string Counter_Type { get; set; }
        public string Existing_Company1 { get; set; }
        public Nullable<decimal> Company1_Annual_Turnover { get; set; }
        public string Existing_Company2 { get; set; }
        public Nullable<decimal> Company2_Annual_Turnover { get; set; }
        /// <summary>
        /// Terms_Auth and RecordStatus are Nullable&lt;bool&gt;, so use == true when null should
        /// count as false.
        /// </summary>
        public Nullable<bool> Terms_Auth { get; set; }
        public string Marital_Status { get; set; }
        public Nullable<System.DateTime> Wed_aniversary { get; set; }
        public string Spouse_Name { get; set; }
        public Nullable<System.DateTime> Spouse_DOB { get; set; }
        public string Have_Children { get; set; }
        /// <summary>
        /// The four child slots are fixed, so a family with more children can't be stored in full,
        /// and empty slots stay null.
        /// </summary>
        public string Child1_Name { get; set; }
        public string Child1_Gender { get; set; }
        public Nullable<System.DateTime> Child1_DOB { get; set; }
        public string Child1_Education { get; set; }
        public string Child2_Name { get; set; }
        public string Child2_Gender { get; set; }
        public Nullable<System.DateTime> Child2_DOB { get; set; }
        public string Child2_Education { get; set; }
        public string Child3_Name { get; set; }
        public string Child3_Gender { get; set; }
        public Nullable<System.DateTime> Child3_DOB { get; set; }
        public string Child3_Education { get; set; }
        public string Child4_Name { get; set; }
        public string Child4_Gender { get; set; }
        public Nullable<System.DateTime> Child4_DOB { get; set; }
        public string Child4_Education { get; set; }
        public string Vehicle_Type { get; set; }
        public string Vehicle_Brand { get; set; }
        public string Have_Computer { get; set; }
        public string Computer_Brand { get; set; }
        public string Have_SmartPhone { get; set; }
        public string SmartPhone_Brand { get; set; }
        public string Have_Internet { get; set; }
        /// <summary>
        /// Each approval pair holds a status string and a separate nullable date, and nothing ties
        /// the date to the status value.
        /// </summary>
        public string SIO_Approved { get; set; }
        public Nullable<System.DateTime> SIO_Approval_Date { get; set; }
        public string SD_Approved { get; set; }
        public Nullable<System.DateTime> SD_Approval_Date { get; set; }
        public string Verification_Status { get; set; }
        public string Card_Received { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Modifiedby { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public Nullable<bool> RecordStatus { get; set; }
        /// <summary>
        /// bp_name_type, bp_lati and bp_long are strings, so any numeric or coded use needs parsing
        /// by the caller.
        /// </summary>
        public string bp_name_type { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// TerritoryCode is a string here, while VW_Territory stores Territory_Code as an int, so
        /// comparing the two needs a conversion.
        /// </summary>
        public string TerritoryCode { get; set; }
    }
}
