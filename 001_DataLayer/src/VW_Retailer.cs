namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Describes one retailer record keyed on the decimal Ret_ID, holding identity, contact, shop
    /// address, distributors, assignment, cheque, tax and licence numbers, turnovers and competitor
    /// data. It also holds family details, SIO and SD approvals, verification and card status,
    /// audit, coordinates, territory, Aadhar and Pioneer-related fields. Several dates map to SQL
    /// date columns and lose their time of day.
    /// </summary>
    public class VW_Retailer
    {
        /// <summary>
        /// The key is the decimal Ret_ID, not the text Retailer_id below, so Find takes a decimal.
        /// </summary>
        [Key]
        public decimal Ret_ID { get; set; }

        /// <summary>
        /// Retailer_id is not a key, so Entity Framework does not treat it as unique.
        /// </summary>
        [StringLength(50)]
        public string Retailer_id { get; set; }

        /// <summary>
        /// New_To_RC is a single character, not a bool.
        /// </summary>
        [StringLength(1)]
        public string New_To_RC { get; set; }

        [StringLength(50)]
        public string Firm_Name { get; set; }

        [StringLength(50)]
        public string First_Name { get; set; }

        [StringLength(50)]
        public string Last_Name { get; set; }

        /// <summary>
        /// Primary_Mobile allows 10 characters while Secondary_Mobile allows 50.
        /// </summary>
        [StringLength(10)]
        public string Primary_Mobile { get; set; }

        [StringLength(50)]
        public string Secondary_Mobile { get; set; }

        [StringLength(15)]
        public string Telephone { get; set; }

        /// <summary>
        /// Email is limited to 15 characters, so a 16-character address fails validation on save.
        /// </summary>
        [StringLength(15)]
        public string Email { get; set; }

        /// <summary>
        /// Retailer_DoB maps to a SQL date column, so any time of day is dropped.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? Retailer_DoB { get; set; }

        [StringLength(50)]
        public string Ret_Gender { get; set; }

        [StringLength(50)]
        public string Shop_Address1 { get; set; }

        [StringLength(50)]
        public string Shop_Address2 { get; set; }

        [StringLength(50)]
        public string Shop_Address3 { get; set; }

        [StringLength(50)]
        public string Shop_Address4 { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string District { get; set; }

        [StringLength(10)]
        public string PINCode { get; set; }

        [StringLength(50)]
        public string Preferred_Distributor { get; set; }

        [StringLength(50)]
        public string Preferred_Distributor2 { get; set; }

        /// <summary>
        /// AssignTo is a non-nullable int here but 50-character text in VW_Retailer_History, so
        /// copying between them needs a conversion.
        /// </summary>
        public int AssignTo { get; set; }

        [StringLength(50)]
        public string ChequeNo { get; set; }

        /// <summary>
        /// ChequeDate is date-only, and ChequeAmount is decimal? and may be null.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? ChequeDate { get; set; }

        public decimal? ChequeAmount { get; set; }

        [StringLength(50)]
        public string BankName { get; set; }

        [StringLength(50)]
        public string Pesticide_Number { get; set; }

        [StringLength(50)]
        public string PAN_Number { get; set; }

        [StringLength(50)]
        public string Ser_Tax_Number { get; set; }

        [StringLength(50)]
        public string VAT_Number { get; set; }

        /// <summary>
        /// Annual_Turnover is nullable, but Raltevio_Turnover and both company turnovers below are
        /// not, so a null in those columns makes reading the row fail.
        /// </summary>
        public decimal? Annual_Turnover { get; set; }

        public decimal Raltevio_Turnover { get; set; }

        public DateTime? Shop_Opening_Date { get; set; }

        [StringLength(50)]
        public string Revenue_Category { get; set; }

        [StringLength(50)]
        public string Contributor_Type { get; set; }

        [StringLength(50)]
        public string Counter_Type { get; set; }

        [StringLength(50)]
        public string Existing_Company1 { get; set; }

        /// <summary>
        /// Each existing company pairs with its own non-nullable turnover. Company2_Annual_Turnover
        /// must have a value even when Existing_Company2 is null.
        /// </summary>
        public decimal Company1_Annual_Turnover { get; set; }

        [StringLength(50)]
        public string Existing_Company2 { get; set; }

        public decimal Company2_Annual_Turnover { get; set; }

        /// <summary>
        /// Terms_Auth is bool?, so test it with == true.
        /// </summary>
        public bool? Terms_Auth { get; set; }

        [StringLength(50)]
        public string Marital_Status { get; set; }

        [Column(TypeName = "date")]
        public DateTime? Wed_aniversary { get; set; }

        [StringLength(50)]
        public string Spouse_Name { get; set; }

        [Column(TypeName = "date")]
        public DateTime? Spouse_DOB { get; set; }

        /// <summary>
        /// SIO_Approved and SD_Approved are single characters, each followed by a full DateTime?
        /// approval time that keeps the time of day.
        /// </summary>
        [StringLength(1)]
        public string SIO_Approved { get; set; }

        public DateTime? SIO_Approval_Date { get; set; }

        [StringLength(1)]
        public string SD_Approved { get; set; }

        public DateTime? SD_Approval_Date { get; set; }

        /// <summary>
        /// Verification_Status is text of up to 20 characters.
        /// </summary>
        [StringLength(20)]
        public string Verification_Status { get; set; }

        [StringLength(1)]
        public string Card_Received { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn map to SQL date columns, so the time of day is lost.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string Modifiedby { get; set; }

        [Column(TypeName = "date")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// RecordStatus is bool?, and null differs from false.
        /// </summary>
        public bool? RecordStatus { get; set; }

        [StringLength(10)]
        public string bp_name_type { get; set; }

        /// <summary>
        /// The coordinates are text of up to 15 characters and need parsing for arithmetic.
        /// </summary>
        [StringLength(15)]
        public string bp_lati { get; set; }

        [StringLength(15)]
        public string bp_long { get; set; }

        [StringLength(50)]
        public string TerritoryCode { get; set; }

        /// <summary>
        /// PesticideValidityDate is date-only, so comparisons with DateTime.Now should use .Date.
        /// </summary>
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
    }
}
