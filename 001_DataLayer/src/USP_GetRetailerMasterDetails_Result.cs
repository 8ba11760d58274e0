/*
 * Holds the full master profile of one retailer as settable properties with no logic. It covers
 * names and firm, turnover, licence numbers and expiry dates, addresses, contact details,
 * preferred distributor codes and names, status, remarks from several roles, territory data and
 * document references. It also carries verification and WhatsApp flags and payment identifiers.
 * The class is partial, so further members may be declared elsewhere for the same class.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerMasterDetails_Result
    {
        public Nullable<decimal> annual_Turnover { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string existing_Dist_Other_Company { get; set; }
        public string firm_Name { get; set; }
        public string first_Name { get; set; }
        public string last_Name { get; set; }
        public string Modifiedby { get; set; }
        public Nullable<System.DateTime> ModifiedOn { get; set; }
        public string PAN_Number { get; set; }
        public string pesticide_Number { get; set; }
        public Nullable<System.DateTime> pesticideValidityDate { get; set; }
        public string seed_Licence_No { get; set; }
        public Nullable<System.DateTime> seed_Licence_Expiry { get; set; }
        public string pinCode { get; set; }
        public string preferred_Distributor1 { get; set; }
        public string preferred_Distributor2 { get; set; }
        public string primary_Mobile { get; set; }
        public string retailer_Status { get; set; }
        /// <summary>
        /// retailer_DoB is text, while the other dates here are nullable DateTime, so it needs
        /// parsing before any date arithmetic.
        /// </summary>
        public string retailer_DoB { get; set; }
        public string retailer_id { get; set; }
        public string shop_Address1 { get; set; }
        public string shop_Address2 { get; set; }
        public string marital_Status { get; set; }
        public Nullable<System.DateTime> wed_aniversary { get; set; }
        public string identity_Number { get; set; }
        public string LOB { get; set; }
        /// <summary>
        /// govt_Proof is a nullable integer; govtType below carries a separate text value.
        /// </summary>
        public Nullable<int> govt_Proof { get; set; }
        public string bp_lati { get; set; }
        public string bp_long { get; set; }
        public string enrollmentSource { get; set; }
        public string CPRetailerID { get; set; }
        public string SEEDRetailerID { get; set; }
        public string Retailer_Profile { get; set; }
        public string govt_Proof_Document { get; set; }
        public string PL_Document { get; set; }
        public string SL_Document { get; set; }
        public string AgentRemarks { get; set; }
        public string SIORemarks { get; set; }
        public string TBLRemarks { get; set; }
        public string sio_name { get; set; }
        public string tsm_name { get; set; }
        public string CP_SubTerritoryCode { get; set; }
        public string SEED_SubTerritoryCode { get; set; }
        public string govtType { get; set; }
        /// <summary>
        /// Verification_Code is a nullable int, so a code written with leading zeros cannot keep
        /// them.
        /// </summary>
        public Nullable<int> Verification_Code { get; set; }
        public string IsNewRetailer { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// IsWhatsApp is a nullable bool, while IsWhatsAppPop and IsGPay hold text, so each flag
        /// needs its own check.
        /// </summary>
        public Nullable<bool> IsWhatsApp { get; set; }
        public string IsWhatsAppPop { get; set; }
        /// <summary>
        /// Three preferred distributor code slots, matched by number to the three name slots that
        /// follow.
        /// </summary>
        public string SEED_Pref_Dist1 { get; set; }
        public string SEED_Pref_Dist2 { get; set; }
        public string SEED_Pref_Dist3 { get; set; }
        public string SEED_Pref_Dist_Name1 { get; set; }
        public string SEED_Pref_Dist_Name2 { get; set; }
        public string SEED_Pref_Dist_Name3 { get; set; }
        public string CP_TerritoryName { get; set; }
        public string IsGPay { get; set; }
        public string GooglePayNo { get; set; }
        /// <summary>
        /// UPI types are nullable ints for firm and personal, each paired with an id string below.
        /// </summary>
        public Nullable<int> UPI_TYPE_firm { get; set; }
        public Nullable<int> UPI_TYPE_Personal { get; set; }
        public string UPI_ID_firm { get; set; }
        public string UPI_ID_personal { get; set; }
        public Nullable<bool> IsSEEDScan { get; set; }
    }
}
