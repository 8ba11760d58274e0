/*
 * Holds one full retailer record: identity and contact data, addresses and location, preferred
 * distributors, cheque and tax numbers, turnover figures, family details, approval and
 * verification states, audit fields, contribution tags, card numbers and several old and new
 * identifiers. The class is only a store of values. No member checks format, links two fields, or
 * keeps approval text and approval dates consistent, so a caller that edits one related value must
 * update the others itself.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_CRMRetailer
    {
        /// <summary>
        /// Ret_ID is a non-nullable decimal key, separate from the text Retailer_id, and an unset
        /// instance reads 0m.
        /// </summary>
        public decimal Ret_ID { get; set; }
        public string Retailer_id { get; set; }
        public string New_To_RC { get; set; }
        public string Firm_Name { get; set; }
        public string First_Name { get; set; }
        public string Last_Name { get; set; }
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
        /// AssignTo is a plain int, so 0 stands in for unassigned as well as for a real value of 0.
        /// </summary>
        public int AssignTo { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<System.DateTime> ChequeDate { get; set; }
        /// <summary>
        /// ChequeAmount and Annual_Turnover are optional decimals, while Raltevio_Turnover and the
        /// two Company turnover fields are non-nullable and read 0m when absent. A sum such as
        /// Annual_Turnover + Raltevio_Turnover is null whenever Annual_Turnover is null.
        /// </summary>
        public Nullable<decimal> ChequeAmount { get; set; }
        public string BankName { get; set; }
        public string Pesticide_Number { get; set; }
        public string PAN_Number { get; set; }
        public string Ser_Tax_Number { get; set; }
        public string VAT_Number { get; set; }
        public Nullable<decimal> Annual_Turnover { get; set; }
        public decimal Raltevio_Turnover { get; set; }
        public Nullable<System.DateTime> Shop_Opening_Date { get; set; }
        public string Revenue_Category { get; set; }
        public string Contributor_Type { get; set; }
        public string Counter_Type { get; set; }
        public string Existing_Company1 { get; set; }
        public decimal Company1_Annual_Turnover { get; set; }
        public string Existing_Company2 { get; set; }
        public decimal Company2_Annual_Turnover { get; set; }
        /// <summary>
        /// Terms_Auth is a nullable bool, so null is neither accepted nor refused.
        /// </summary>
        public Nullable<bool> Terms_Auth { get; set; }
        public string Marital_Status { get; set; }
        public Nullable<System.DateTime> Wed_aniversary { get; set; }
        public string Spouse_Name { get; set; }
        public Nullable<System.DateTime> Spouse_DOB { get; set; }
        /// <summary>
        /// SIO_Approved and SD_Approved are text flags, each paired with an optional date. Nothing
        /// ties a flag to its date, so a value may be set while its date stays null.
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
        public string TempId { get; set; }
        public string bp_name_type { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        /// <summary>
        /// The two Contribution_Tag fields carry years in their names, so each year has its own
        /// column, unlike VW_AddRetailerTagging, which keeps the year as a value.
        /// </summary>
        public string Contribution_Tag_2014 { get; set; }
        public string Contribution_Tag_2015 { get; set; }
        public string SubTerritoryCode { get; set; }
        /// <summary>
        /// Identity_flag and IsDocumentRejected are nullable bools, with the same null handling as
        /// Terms_Auth.
        /// </summary>
        public Nullable<bool> Identity_flag { get; set; }
        public Nullable<System.DateTime> PesticideValidityDate { get; set; }
        public string AadharNumber { get; set; }
        public string ExistingPioneerSeedsRetailer { get; set; }
        public string PioneerParivarMember { get; set; }
        public string BlockMandal { get; set; }
        public string VillageArea { get; set; }
        public string PioneerParivarRetailerID { get; set; }
        public Nullable<bool> IsDocumentRejected { get; set; }
        public string DocumentRejectionReason { get; set; }
        public string LOB { get; set; }
        public string CardNo_CP { get; set; }
        public string CardNo_SEEDS { get; set; }
        public string EXISTING_PAYBACK_CARDNO { get; set; }
        /// <summary>
        /// NewROOTS_ID, OldCP_ID and OldSeeds_ID are independent strings, so any of them may be
        /// null or hold a duplicate.
        /// </summary>
        public string NewROOTS_ID { get; set; }
        public string OldCP_ID { get; set; }
        public string OldSeeds_ID { get; set; }
        public string SEEDSubTerritoryCode { get; set; }
    }
}
