/*
 * Describes one row for Entity Framework that ties an int Emp_ID and a required bp_id to four
 * verifier levels, four verified_till texts, a validation number, an int CreationDate and a
 * one-character tcode. No property carries [Key].
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Dist_Mapping_New_For_Details_Refresh
    {
        /// <summary>
        /// This is a non-nullable Int32, so a null read from the store cannot be placed in it, and
        /// materializing such a row fails.
        /// </summary>
        public int Emp_ID { get; set; }

        /// <summary>
        /// [Required] with StringLength(15) means validation rejects null, blank text, or any value
        /// longer than 15 characters.
        /// </summary>
        [Required]
        [StringLength(15)]
        public string bp_id { get; set; }

        public int? YEA { get; set; }

        /// <summary>
        /// Verifier_L1 to Verifier_L4 each allow 511 characters, and each may be null
        /// independently.
        /// </summary>
        [StringLength(511)]
        public string Verifier_L1 { get; set; }

        [StringLength(511)]
        public string Verifier_L2 { get; set; }

        [StringLength(511)]
        public string Verifier_L3 { get; set; }

        [StringLength(511)]
        public string Verifier_L4 { get; set; }

        /// <summary>
        /// This and verified_till2 to verified_till4 are text of up to 30 characters, so ordering
        /// compares characters: "9" sorts after "10".
        /// </summary>
        [StringLength(30)]
        public string verified_till { get; set; }

        [StringLength(30)]
        public string verified_till2 { get; set; }

        [StringLength(30)]
        public string verified_till3 { get; set; }

        [StringLength(30)]
        public string verified_till4 { get; set; }

        public decimal? Validation_ID { get; set; }

        public int? CreationDate { get; set; }

        [StringLength(1)]
        public string tcode { get; set; }
    }
}
