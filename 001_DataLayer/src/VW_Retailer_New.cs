/*
 * Holds a retailer record whose members up to TerritoryCode match VW_Retailer_LIQ in name and
 * type, followed by seven more members starting at PesticideValidityDate. Like the other retailer
 * classes, it is bare auto-properties with no logic or checks. It is also a separate type, so data
 * from VW_Retailer_LIQ must be copied property by property, and the seven extra members must be
 * filled on their own.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_New
    {
        /// <summary>
        /// Ret_ID, a non-nullable decimal, is the only member that can't be null, and when unset it
        /// reads 0.
        /// </summary>
        public decimal Ret_ID { get; set; }
        public string Retailer_id { get; set; }
        public string New_To_RC { get; set; }
        public string Firm_Name { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
        /// <summary>
        /// Contact numbers and Email are unchecked strings, so any text, whether empty or null, is
        /// stored as given.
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
        public Nullable<int> AssignTo { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        /// <summary>
        /// ChequeAmount is a nullable decimal, and null and 0 are distinct, so any sum must decide
        /// how to treat null.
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
        /// Terms_Auth is a three-state Nullable&lt;bool&gt;, so if (x.Terms_Auth) won't compile;
        /// compare with == true or use GetValueOrDefault instead.
        /// </summary>
        public Nullable<bool> Terms_Auth { get; set; }
        public string Marital_Status { get; set; }
        public Nullable<System.DateTime> Wed_aniversary { get; set; }
        public string Spouse_Name { get; set; }
        public Nullable<System.DateTime> Spouse_DOB { get; set; }
        public string Have_Children { get; set; }
        /// <summary>
        /// Each of the four child slots holds name, gender, date and education separately, so a
        /// slot can be partly filled.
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
        /// SIO_Approved and SD_Approved are strings and their dates are nullable, and no rule links
        /// a status to its date.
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
        /// Coordinates and codes are kept as text, so parse them before any numeric use.
        /// </summary>
        public string bp_name_type { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        public string Mode { get; set; }
        public string TerritoryCode { get; set; }
        /// <summary>
        /// PesticideValidityDate is a nullable date, so a null must be handled before any
        /// comparison against another date.
        /// </summary>
        public Nullable<System.DateTime> PesticideValidityDate { get; set; }
        /// <summary>
        /// This number is free text with no format or length check.
        /// </summary>
        public string AadharNumber { get; set; }
        /// <summary>
        /// These two members are strings, not bools, so tests on them depend on the exact stored
        /// text.
        /// </summary>
        public string ExistingPioneerSeedsRetailer { get; set; }
        public string PioneerParivarMember { get; set; }
        public string BlockMandal { get; set; }
        public string VillageArea { get; set; }
        /// <summary>
        /// The last member is one more string ID beside Retailer_id, and no link between the two is
        /// enforced.
        /// </summary>
        public string PioneerParivarRetailerID { get; set; }
    }
}
