/*
 * Describes a marketing document with its name, URL, size text, active flag, audit fields and an
 * optional start and end date.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_MarketingTools
    {
        /// <summary>
        /// This has no [Key] attribute, but Entity Framework's convention takes a property named Id
        /// as the key.
        /// </summary>
        public int Id { get; set; }

        [StringLength(100)]
        public string DocumentName { get; set; }

        /// <summary>
        /// IsActive is bool?, so null is distinct from false and needs an explicit == true test.
        /// </summary>
        public bool? IsActive { get; set; }

        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }

        [StringLength(50)]
        public string ModifiedBy { get; set; }

        [StringLength(500)]
        public string DocumentUrl { get; set; }

        /// <summary>
        /// DocumentSize is text of up to 10 characters, so comparing sizes compares strings unless
        /// they are parsed first.
        /// </summary>
        [StringLength(10)]
        public string DocumentSize { get; set; }

        /// <summary>
        /// StartDate and EndDate are both nullable, and the class does not require EndDate to
        /// follow StartDate.
        /// </summary>
        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }
    }
}
