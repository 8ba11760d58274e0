/*
 * Describes one interaction entry keyed on int_id and Int_dir, with logging channel and role,
 * user, bp_id, priority, category, status, time, description and int_tat.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Interaction
    {
        /// <summary>
        /// This is a composite key in Column Order 0, 1. The same int_id can appear once for each
        /// distinct Int_dir value of up to 4 characters.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public decimal int_id { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(4)]
        public string Int_dir { get; set; }

        [StringLength(20)]
        public string int_logged_channel { get; set; }

        [StringLength(50)]
        public string int_logged_by_role { get; set; }

        public long? User_Id { get; set; }

        [StringLength(15)]
        public string bp_id { get; set; }

        [StringLength(20)]
        public string int_priority { get; set; }

        [StringLength(10)]
        public string int_cat { get; set; }

        [StringLength(50)]
        public string int_subcat { get; set; }

        [StringLength(50)]
        public string int_status { get; set; }

        /// <summary>
        /// int_dt is a full DateTime?, so unlike date-typed columns it keeps the time of day.
        /// </summary>
        public DateTime? int_dt { get; set; }

        /// <summary>
        /// The description is capped at 2000 characters, and longer text fails validation.
        /// </summary>
        [StringLength(2000)]
        public string int_desc { get; set; }

        /// <summary>
        /// int_tat is an int? and may be null.
        /// </summary>
        public int? int_tat { get; set; }
    }
}
