/*
 * Declares five serializable data contracts and no logic: two flat retailer records, a dropdown
 * holder with four lists of single-value items, and a place record keyed by a numeric pin code.
 * Only members marked DataMember are serialized. Each is written under its property name exactly
 * as cased. Nothing here validates, converts or defaults a value, so dates, coordinates and
 * document references travel as plain strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// The wire names are case-sensitive, so retailer_id here and Retailer_id in AddRetailerEntity
    /// are different keys to a case-sensitive JSON serializer.
    /// </summary>
    [DataContract]
    public class AddRetailerMasterEntity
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
        /// <summary>
        /// This field, wed_aniversary, seed_Licence_Expiry and pesticideValidityDate are strings,
        /// and this class neither parses nor checks their format.
        /// </summary>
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
        /// <summary>
        /// Nullable, so an absent proof type stays null instead of becoming 0.
        /// </summary>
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
        /// <summary>
        /// A nullable decimal, unlike AddRetailerEntity.Annual_Turnover, so a missing turnover
        /// reads as null rather than 0m.
        /// </summary>
        [DataMember]
        public decimal? annual_Turnover { get; set; }
        /// <summary>
        /// bp_lati and bp_long are strings, so any numeric use needs a parse by whoever reads them.
        /// </summary>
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
        /// The serializer runs no constructor, so this list is null, not empty, when the member is
        /// missing. Check it before iterating.
        /// </summary>
        [DataMember]
        public List<RetailerVolume> RetailerVolume { get; set; }
        [DataMember]
        public string Reinitiate_Validation { get; set; }
        /// <summary>
        /// The five _Pre_Req members are non-nullable ints, so an omitted one deserializes as 0,
        /// the same as an explicit 0.
        /// </summary>
        [DataMember]
        public int govt_Proof_Pre_Req { get; set; }
        [DataMember]
        public int PL_Document_Pre_Req { get; set; }
        [DataMember]
        public int SL_Document_Pre_Req { get; set; }
        [DataMember]
        public int Dist_Code_One_Pre_Req { get; set; }
        [DataMember]
        public int Dist_Code_Two_Pre_Req { get; set; }
        /// <summary>
        /// Has three states: true, false, or null when the payload leaves it out.
        /// </summary>
        [DataMember]
        public bool? isWhatsApp { get; set; }
        [DataMember]
        public string email { get; set; }
        [DataMember]
        public string CPSubTerritoryCode { get; set; }
        [DataMember]
        public string SEED_Pref_Dist1 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist2 { get; set; }
        [DataMember]
        public string SEED_Pref_Dist3 { get; set; }
        [DataMember]
        public string GooglePayNo { get; set; }
        /// <summary>
        /// UPI_TYPE_firm and UPI_TYPE_Personal are nullable ints that sit beside the UPI_ID
        /// strings. Nothing here links or checks the pairs.
        /// </summary>
        [DataMember]
        public int? UPI_TYPE_firm { get; set; }
        [DataMember]
        public int? UPI_TYPE_Personal { get; set; }
        [DataMember]
        public string UPI_ID_firm { get; set; }
        [DataMember]
        public string UPI_ID_personal { get; set; }
    }
    /// <summary>
    /// Most names here are capitalized differently from AddRetailerMasterEntity, so a payload
    /// shaped for that class does not fill these members. Its numeric and bool members are
    /// non-nullable and fall back to 0 or false when absent.
    /// </summary>
    [DataContract]
    public class AddRetailerEntity
    {

        [DataMember]
        public string OwnerShipType { get; set; }
        [DataMember]
        public string Retailer_id { get; set; }
        [DataMember]
        public string New_To_RC { get; set; }
        [DataMember]
        public string Firm_Name { get; set; }
        [DataMember]
        public string First_Name { get; set; }
        [DataMember]
        public string Last_Name { get; set; }
        [DataMember]
        public string Primary_Mobile { get; set; }
        [DataMember]
        public string Secondary_Mobile { get; set; }
        [DataMember]
        public string Telephone { get; set; }
        [DataMember]
        public string Email { get; set; }
        [DataMember]
        public string Retailer_DoB { get; set; }
        [DataMember]
        public string Ret_Gender { get; set; }
        [DataMember]
        public string Shop_Address1 { get; set; }

        [DataMember]
        public string Shop_Address2 { get; set; }
        [DataMember]
        public string Shop_Address3 { get; set; }

        [DataMember]
        public string Shop_Address4 { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string District { get; set; }

        [DataMember]
        public string PINCode { get; set; }
        [DataMember]
        public string Preferred_Distributor { get; set; }
        [DataMember]
        public string Preferred_Distributor2 { get; set; }
        [DataMember]
        public string PAN_Number { get; set; }

        [DataMember]
        public string Ser_Tax_Number { get; set; }
        [DataMember]
        public string VAT_Number { get; set; }
        /// <summary>
        /// This field, Raltevio_Turnover and both CompanyN_Annual_Turnover fields are plain
        /// decimals, so omitting one yields 0m.
        /// </summary>
        [DataMember]
        public decimal Annual_Turnover { get; set; }
        [DataMember]
        public decimal Raltevio_Turnover { get; set; }
        [DataMember]
        public string Shop_Opening_Date { get; set; }

        [DataMember]
        public string Counter_Type { get; set; }
        [DataMember]
        public string Existing_Company1 { get; set; }

        [DataMember]
        public decimal Company1_Annual_Turnover { get; set; }


        [DataMember]
        public string Existing_Company2 { get; set; }
        [DataMember]
        public decimal Company2_Annual_Turnover { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string CreatedOn { get; set; }

        [DataMember]
        public string Modifiedby { get; set; }
        [DataMember]
        public string ModifiedOn { get; set; }
        /// <summary>
        /// RecordStatus and Terms_Auth are plain bools, so a payload without them reads as false.
        /// </summary>
        [DataMember]
        public bool RecordStatus { get; set; }
        [DataMember]
        public string bp_name_type { get; set; }

        [DataMember]
        public string Mode { get; set; }
        /// <summary>
        /// A long, so a missing value reads as 0.
        /// </summary>
        [DataMember]
        public long User_Id { get; set; }
        /// <summary>
        /// Document1 to Document3 and DocType1 to DocType3 are six independent strings, and the
        /// class keeps no tie between matching numbers.
        /// </summary>
        [DataMember]
        public string Document1 { get; set; }
        [DataMember]
        public string Document2 { get; set; }

        [DataMember]
        public string Document3 { get; set; }

        [DataMember]
        public string DocType1 { get; set; }

        [DataMember]
        public string DocType2 { get; set; }

        [DataMember]
        public string DocType3 { get; set; }
        [DataMember]
        public string TerritoryCode { get; set; }
        [DataMember]
        public string MaritalStatus { get; set; }

        [DataMember]
        public string AnniversaryDate { get; set; }
        [DataMember]
        public string BlockMandal { get; set; }
        [DataMember]
        public string VillageArea { get; set; }
        [DataMember]
        public string AadharCard { get; set; }
        [DataMember]
        public string EnrollmentForm { get; set; }
        [DataMember]
        public string Pesticide_Number { get; set; }
        [DataMember]
        public string PesticideValidity { get; set; }
        [DataMember]
        public string ExistingPioneerSeedsRetailer { get; set; }
        [DataMember]
        public string PioneerParivarMember { get; set; }
        [DataMember]
        public string PioneerParivarRetailerID { get; set; }
        [DataMember]
        public bool Terms_Auth { get; set; }
    }
    /// <summary>
    /// Holds one string per item, so an item carries only its text and no separate key.
    /// </summary>
    [DataContract]
    public class DropDownEntityList
    {
        [DataMember]
        public string Value { get; set; }
       
    }
    /// <summary>
    /// Four independent lists, and any of them is null when its member is absent.
    /// </summary>
    [DataContract]
    public class DropDownEntity
    {
        [DataMember]
        public List<DropDownEntityList> CompanyList { get; set; }
        [DataMember]
        public List<DropDownEntityList> OwnershipTypeList { get; set; }
        [DataMember]
        public List<DropDownEntityList> RetailerCategoryList { get; set; }
        [DataMember]
        public List<DropDownEntityList> CounterTypeList { get; set; }
    }
    [DataContract]
    public class PinCodeEntity
    {
        /// <summary>
        /// A long, while the retailer records keep pinCode or PINCode as strings. Moving between
        /// them needs a conversion, and a numeric value keeps no leading zeros.
        /// </summary>
        [DataMember]
         public long Pincode { get; set; }
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string District { get; set; }
        [DataMember]
        public string Mandal { get; set; }
        [DataMember]
        public string Area { get; set; }
    }
}
