/*
 * Holds one retailer record as a flat list of public read-write auto-properties, with no
 * constructor, methods or validation, so every setter accepts any value, including null for
 * strings and Nullable<T> members. Nothing in the class ties one property to another. The code
 * that fills an instance decides which values belong together, and the code that reads it must
 * cope with any member being unset.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_LIQ
    {
        /// <summary>
        /// Ret_ID is a non-nullable decimal, so an instance that never had it set reads 0, not
        /// null.
        /// </summary>
        public decimal Ret_ID { get; set; }
        /// <summary>
        /// Retailer_id is a separate string, and the class keeps no relation between it and Ret_ID.
        /// </summary>
        public string Retailer_id { get; set; }
        public string New_To_RC { get; set; }
        public string Firm_Name { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        /// <summary>
        /// Phone numbers are strings, so leading zeros and symbols are kept as given, and no format
        /// or length is checked.
        /// </summary>
        public string Primary_Mobile { get; set; }
        public string Secondary_Mobile { get; set; }
        public string Telephone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// Reading .Value on a null Nullable&lt;DateTime&gt; such as this one throws
        /// InvalidOperationException, so check HasValue or use GetValueOrDefault first.
        /// </summary>
        public Nullable<System.DateTime> Retailer_DoB { get; set; }
        public string Ret_Gender { get; set; }
        /// <summary>
        /// The address is split into four fixed lines, and unused lines stay null.
        /// </summary>
        public string Shop_Address1 { get; set; }
        public string Shop_Address2 { get; set; }
        public string Shop_Address3 { get; set; }
        public string Shop_Address4 { get; set; }
        public string State { get; set; }
        public string District { get; set; }
        public string PINCode { get; set; }
        public string Preferred_Distributor { get; set; }
        public string Preferred_Distributor2 { get; set; }
        public Nullable<int> AssignTo { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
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
        /// Terms_Auth has three states: true, false, and null when it was never set.
        /// </summary>
        public Nullable<bool> Terms_Auth { get; set; }
        public string Marital_Status { get; set; }
        public Nullable<System.DateTime> Wed_aniversary { get; set; }
        public string Spouse_Name { get; set; }
        public Nullable<System.DateTime> Spouse_DOB { get; set; }
        public string Have_Children { get; set; }
        /// <summary>
        /// Children have exactly four fixed slots of name, gender, date and education, so a fifth
        /// child has no place in this class.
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
        /// <summary>
        /// The Have_* members are strings, not bools, so any text is accepted and tests must match
        /// the exact text the data holds.
        /// </summary>
        public string Have_Computer { get; set; }
        public string Computer_Brand { get; set; }
        public string Have_SmartPhone { get; set; }
        public string SmartPhone_Brand { get; set; }
        public string Have_Internet { get; set; }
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
        public string bp_name_type { get; set; }
        /// <summary>
        /// Coordinates are strings, so turning them into numbers needs parsing, which fails on
        /// empty or non-numeric text.
        /// </summary>
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        public string Mode { get; set; }
        public string TerritoryCode { get; set; }
    }
}
