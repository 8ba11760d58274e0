namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Summarises a bp_id's pending-complaint flag, last interaction time and who was last
    /// interacted with, with no declared key.
    /// </summary>
    public class VW_Precall_IntComp
    {
        [Required]
        [StringLength(15)]
        public string bp_id { get; set; }

        /// <summary>
        /// The pending flag is a single character, not a bool, so comparisons are against character
        /// text.
        /// </summary>
        [StringLength(1)]
        public string pending_complaints { get; set; }

        public DateTime? Last_Interaction_date { get; set; }

        [StringLength(10)]
        public string Last_Interacted_with { get; set; }
    }
}
