namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Records a pairing between an RC retailer id and a Parivaar retailer id, with the mobile
    /// numbers, source, agent interaction, confirmation and remarks. It also holds module name and
    /// audit fields that include the portal used.
    /// </summary>
    public class VW_RC_Parivaar_RetailerIdentification
    {
        /// <summary>
        /// This is a three-part key in Column Order 0 to 2: ID, RC_RetailerId, Parivaar_RetailerId.
        /// Find needs all three in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int ID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(25)]
        public string RC_RetailerId { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(25)]
        public string Parivaar_RetailerId { get; set; }

        /// <summary>
        /// PartOfBoth and CustConfirmed are single-character flags, not bools, so code compares
        /// them as text.
        /// </summary>
        [StringLength(1)]
        public string PartOfBoth { get; set; }

        /// <summary>
        /// Both mobile numbers allow 10 characters, and an 11-character value fails validation.
        /// </summary>
        [StringLength(10)]
        public string RC_MobileNo { get; set; }

        [StringLength(10)]
        public string Parivaar_MobileNo { get; set; }

        [StringLength(10)]
        public string Source { get; set; }

        [StringLength(50)]
        public string AgentInteraction { get; set; }

        [StringLength(1)]
        public string CustConfirmed { get; set; }

        [StringLength(200)]
        public string Remarks { get; set; }

        [StringLength(50)]
        public string ModuleName { get; set; }

        /// <summary>
        /// CreatedOn and ModifiedOn are full DateTime? values, each paired with a user and a portal
        /// name of up to 50 characters.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        [StringLength(50)]
        public string ModifiedBy { get; set; }

        [StringLength(50)]
        public string CreatedByPortal { get; set; }

        [StringLength(50)]
        public string ModifiedByPortal { get; set; }
    }
}
