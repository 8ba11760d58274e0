namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Holds a retailer's points summary keyed on RecordID plus RetailerID: contact and card
    /// details, earn, burn, balance and in-process figures, audit fields, Lanvolix-specific
    /// figures, retailer type, seed retailer id and card status.
    /// </summary>
    public class VW_RetailerPointsDetails
    {
        /// <summary>
        /// This is a two-part key in Column Order 0, 1, so Find takes (RecordID, RetailerID).
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public decimal RecordID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string RetailerID { get; set; }

        [StringLength(50)]
        public string Full_Name { get; set; }

        [StringLength(50)]
        public string Email { get; set; }

        /// <summary>
        /// Mobile_No allows 15 characters here, unlike the 10 allowed in VW_Retailer.
        /// </summary>
        [StringLength(15)]
        public string Mobile_No { get; set; }

        [StringLength(10)]
        public string PinCode { get; set; }

        [StringLength(30)]
        public string City { get; set; }

        [StringLength(20)]
        public string State { get; set; }

        [StringLength(15)]
        public string CardNo { get; set; }

        [StringLength(20)]
        public string SD { get; set; }

        /// <summary>
        /// All point figures are decimal?, and the class stores each separately. BalancePoints is
        /// not computed from TotalEarnPoints and TotalBurnPoints, and any + with a null operand
        /// gives null.
        /// </summary>
        public decimal? RaltevioPoints { get; set; }

        public decimal? NetWorkPoints { get; set; }

        public decimal? TotalEarnPoints { get; set; }

        public decimal? TotalBurnPoints { get; set; }

        public decimal? BalancePoints { get; set; }

        /// <summary>
        /// The burn and earn under-process amounts may be null independently.
        /// </summary>
        public decimal? Burn_under_process { get; set; }

        public decimal? Earn_under_process { get; set; }

        /// <summary>
        /// BalanceTill is a full DateTime? and keeps the time of day.
        /// </summary>
        public DateTime? BalanceTill { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// The Lanvolix earn, redeem and balance figures are separate decimal? values.
        /// </summary>
        public decimal? Earn_Lanvolix_Seed { get; set; }

        public decimal? redeemed_Network_partners { get; set; }

        public decimal? redeemed_Lanvolix { get; set; }

        public decimal? Point_balance_lanvolix { get; set; }

        [StringLength(1000)]
        public string RetailerType { get; set; }

        /// <summary>
        /// Column Order 2 without [Key] leaves this out of the key. It and RetailerType allow 1000
        /// characters.
        /// </summary>
        [Column(Order = 2)]
        [StringLength(1000)]
        public string SeedRetailerId { get; set; }

        /// <summary>
        /// Card_Status is text of up to 10 characters.
        /// </summary>
        [StringLength(10)]
        public string Card_Status { get; set; }
    }
}
