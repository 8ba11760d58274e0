namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Records one snapshot of retailer data keyed on RecordID plus Mode. Its fields overlap
    /// VW_Retailer but often differ in type or length, so copying between the two needs per-field
    /// conversion. It adds LOB, seed licence, proof, sub-territory, old ids, retailer status, MU
    /// code, seed distributors and UPI fields.
    /// </summary>
    public class VW_Retailer_History
    {
        /// <summary>
        /// Key part 0 is paired with Mode at Column Order 1, so one RecordID can appear once for
        /// each distinct Mode.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public decimal RecordID { get; set; }

        [StringLength(50)]
        public string Retailer_id { get; set; }

        [StringLength(50)]
        public string Firm_Name { get; set; }

        [StringLength(50)]
        public string First_Name { get; set; }

        [StringLength(50)]
        public string Last_Name { get; set; }

        /// <summary>
        /// Primary_Mobile allows 50 characters here against 10 in VW_Retailer, so copying back may
        /// fail validation.
        /// </summary>
        [StringLength(50)]
        public string Primary_Mobile { get; set; }

        [StringLength(25)]
        public string Secondary_Mobile { get; set; }

        [StringLength(25)]
        public string Telephone { get; set; }

        /// <summary>
        /// Email allows 50 characters here, while VW_Retailer allows only 15.
        /// </summary>
        [StringLength(50)]
        public string Email { get; set; }

        [StringLength(25)]
        public string Ret_Gender { get; set; }

        /// <summary>
        /// Address is a single 255-character field, while VW_Retailer splits the address into four
        /// 50-character lines.
        /// </summary>
        [StringLength(255)]
        public string Address { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string District { get; set; }

        [StringLength(50)]
        public string PINCode { get; set; }

        [StringLength(50)]
        public string Preferred_Distributor { get; set; }

        [StringLength(50)]
        public string Preferred_Distributor2 { get; set; }

        /// <summary>
        /// AssignTo is text here but an int in VW_Retailer, so it needs int.Parse or ToString
        /// across the two.
        /// </summary>
        [StringLength(50)]
        public string AssignTo { get; set; }

        /// <summary>
        /// Updation_Time is a full DateTime? and keeps the time of day, unlike the date-only
        /// columns around it.
        /// </summary>
        public DateTime? Updation_Time { get; set; }

        /// <summary>
        /// Retailer_DoB is date-only, so the time of day is dropped.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? Retailer_DoB { get; set; }

        [StringLength(150)]
        public string Shop_Address2 { get; set; }

        [StringLength(50)]
        public string Pesticide_Number { get; set; }

        [StringLength(50)]
        public string PAN_Number { get; set; }

        /// <summary>
        /// Annual_Turnover is decimal? and may be null.
        /// </summary>
        public decimal? Annual_Turnover { get; set; }

        [StringLength(50)]
        public string Counter_Type { get; set; }

        public bool? Terms_Auth { get; set; }

        [StringLength(50)]
        public string Marital_Status { get; set; }

        [Column(TypeName = "date")]
        public DateTime? Wed_aniversary { get; set; }

        [Column(TypeName = "date")]
        public DateTime? PesticideValidityDate { get; set; }

        [StringLength(50)]
        public string AadharNumber { get; set; }

        [StringLength(50)]
        public string ExistingPioneerSeedsRetailer { get; set; }

        [StringLength(50)]
        public string PioneerParivarMember { get; set; }

        [StringLength(50)]
        public string BlockMandal { get; set; }

        [StringLength(50)]
        public string VillageArea { get; set; }

        [StringLength(50)]
        public string PioneerParivarRetailerID { get; set; }

        /// <summary>
        /// Mode is the second key part, text of up to 10 characters.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(10)]
        public string Mode { get; set; }

        [StringLength(50)]
        public string Contributor_Type { get; set; }

        [StringLength(50)]
        public string LOB { get; set; }

        [StringLength(50)]
        public string Seed_Licence_No { get; set; }

        /// <summary>
        /// Seed_Licence_Expiry is date-only, so comparisons should use DateTime.Today.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? Seed_Licence_Expiry { get; set; }

        /// <summary>
        /// Govt_Proof is an int? while Identity_Number is text of up to 50 characters.
        /// </summary>
        public int? Govt_Proof { get; set; }

        [StringLength(50)]
        public string Identity_Number { get; set; }

        [StringLength(50)]
        public string Existing_Dist_Other_Company { get; set; }

        /// <summary>
        /// The coordinates are text of up to 15 characters and need parsing for arithmetic.
        /// </summary>
        [StringLength(15)]
        public string bp_lati { get; set; }

        [StringLength(15)]
        public string bp_long { get; set; }

        /// <summary>
        /// Verification_Code is an int? and may be null.
        /// </summary>
        public int? Verification_Code { get; set; }

        /// <summary>
        /// CP and SEED sub-territory codes are stored separately, each up to 50 characters.
        /// </summary>
        [StringLength(50)]
        public string CP_SubTerritoryCode { get; set; }

        [StringLength(50)]
        public string SEED_SubTerritoryCode { get; set; }

        /// <summary>
        /// The old SEED and CP retailer ids are plain text and not keys.
        /// </summary>
        [StringLength(50)]
        public string Old_SEED_RetailerId { get; set; }

        [StringLength(50)]
        public string Old_CP_RetailerId { get; set; }

        [StringLength(50)]
        public string Retailer_Status { get; set; }

        [StringLength(50)]
        public string MU_Code { get; set; }

        /// <summary>
        /// There are three SEED distributor slots, separate from the two Preferred_Distributor
        /// fields above.
        /// </summary>
        [StringLength(50)]
        public string SEED_Pref_Dist1 { get; set; }

        [StringLength(50)]
        public string SEED_Pref_Dist2 { get; set; }

        [StringLength(50)]
        public string SEED_Pref_Dist3 { get; set; }

        [StringLength(50)]
        public string GooglePayNo { get; set; }

        /// <summary>
        /// The UPI types are int? codes, and each pairs with a 50-character UPI id text for the
        /// firm or personal account.
        /// </summary>
        public int? UPI_TYPE_firm { get; set; }

        public int? UPI_TYPE_Personal { get; set; }

        [StringLength(50)]
        public string UPI_ID_firm { get; set; }

        [StringLength(50)]
        public string UPI_ID_personal { get; set; }
    }
}
