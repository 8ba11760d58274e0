/*
 * A wide serializable record with no logic. It repeats most AddRetailerMasterEntity fields under
 * identical names and adds audit strings, remark and code fields, a document list, and names for
 * the SEED_Pref_Dist codes. Shared fields with matching names and types carry across payloads of
 * either class. Email and IsWhatsApp differ in case from email and isWhatsApp there, so those two
 * do not. RetailerDocuments has no DataContract, so all four of its public properties serialize.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerMasterDetails
    {
        [DataMember]
        public string retailer_id { get; set; }
        [DataMember]
        public string firm_Name { get; set; }
        [DataMember]
        public string first_Name { get; set; }
        [DataMember]
        public string last_Name { get; set; }
        [DataMember]
        public string primary_Mobile { get; set; }
        [DataMember]
        public string retailer_DoB { get; set; }
        [DataMember]
        public string marital_Status { get; set; }
        [DataMember]
        public string wed_aniversary { get; set; }
        [DataMember]
        public string shop_Address1 { get; set; }
        [DataMember]
        public string shop_Address2 { get; set; }
        [DataMember]
        public string pinCode { get; set; }
        [DataMember]
        public string lOB { get; set; }
        [DataMember]
        public string seed_Licence_No { get; set; }
        [DataMember]
        public string seed_Licence_Expiry { get; set; }
        [DataMember]
        public int? govt_Proof { get; set; }
        [DataMember]
        public string identity_Number { get; set; }
        [DataMember]
        public string preferred_Distributor1 { get; set; }
        [DataMember]
        public string preferred_Distributor2 { get; set; }
        [DataMember]
        public string pesticide_Number { get; set; }
        [DataMember]
        public string pesticideValidityDate { get; set; }
        [DataMember]
        public string existing_Dist_Other_Company { get; set; }
        [DataMember]
        public decimal? annual_Turnover { get; set; }
        [DataMember]
        public string bp_lati { get; set; }
        [DataMember]
        public string bp_long { get; set; }
        [DataMember]
        public string enrollmentSource { get; set; }
        [DataMember]
        public string retailer_Status { get; set; }
        [DataMember]
        public string Retailer_Profile { get; set; }
        [DataMember]
        public string govt_Proof_Document { get; set; }
        [DataMember]
        public string PL_Document { get; set; }
        [DataMember]
        public string SL_Document { get; set; }
        /// <summary>
        /// Null rather than empty when missing, since no constructor runs during deserialization.
        /// </summary>
        [DataMember]
        public List<RetailerVolume> RetailerVolume { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string CreatedOn { get; set; }
        [DataMember]
        public string Modifiedby { get; set; }
        [DataMember]
        public string ModifiedOn { get; set; }
        [DataMember]
        public string PAN_Number { get; set; }
        [DataMember]
        public string CPRetailerID { get; set; }
        [DataMember]
        public string SEEDRetailerID { get; set; }
        [DataMember]
        public string AgentRemarks { get; set; }
        [DataMember]
        public string SIORemarks { get; set; }
        [DataMember]
        public string TBLRemarks { get; set; }
        [DataMember]
        public string SIO { get; set; }
        [DataMember]
        public string TSM { get; set; }
        [DataMember]
        public string CPSubTerritoryCode { get; set; }
        [DataMember]
        public string SEEDSubTerritoryCode { get; set; }
        [DataMember]
        public string govtType { get; set; }
        /// <summary>
        /// Holds RetailerDocuments entries. It is null when absent, and each entry's Date is plain
        /// text.
        /// </summary>
        [DataMember]
        public List<RetailerDocuments> RetailerDocument { get; set; }
        /// <summary>
        /// A non-nullable int, so an omitted code reads as 0. It shares its name and type with
        /// RetailerProfileVerificationEntity.Verification_Code.
        /// </summary>
        [DataMember]
        public int Verification_Code { get; set; }
        /// <summary>
        /// A string rather than a bool, so any text is accepted here.
        /// </summary>
        [DataMember]
        public string IsNewRetailer { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public bool? IsWhatsApp { get; set; }
        [DataMember]
        public string SEED_Pref_Dist1 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist2 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist3 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist_Name1 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist_Name2 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist_Name3 { get; set; }
        [DataMember]
        public string CPSubTerritoryName { get; set; }

        /// <summary>
        /// IsWhatsAppPop and IsGPay are strings, whereas IsWhatsApp and IsSEEDScan are nullable
        /// bools.
        /// </summary>
        [DataMember]
        public string IsWhatsAppPop { get; set; }

        [DataMember]
        public string IsGPay { get; set; }
        [DataMember]
        public string GooglePayNo { get; set; }
        [DataMember]
        public int? UPI_TYPE_firm { get; set; }
        [DataMember]
        public int? UPI_TYPE_Personal { get; set; }
        [DataMember]
        public string UPI_ID_firm { get; set; }
        [DataMember]
        public string UPI_ID_personal { get; set; }

        /// <summary>
        /// Has three states: true, false, or null when not sent.
        /// </summary>
        [DataMember]
        public bool? IsSEEDScan { get; set; }
    }
    public class RetailerDocuments
    {
        public string URL { get; set; }
        public string DocumentType { get; set; }
        public string Source { get; set; }
        public string Date { get; set; }
    }
}
