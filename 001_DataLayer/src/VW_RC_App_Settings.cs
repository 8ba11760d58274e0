namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Holds one named setting per user_id, with a numeric id and three value slots.
    /// </summary>
    public class VW_RC_App_Settings
    {
        /// <summary>
        /// With only one [Key] property, Column(Order = 0) has no effect on key ordering, and
        /// Find(user_id) returns at most one row.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int user_id { get; set; }

        public int? st_id { get; set; }

        [StringLength(50)]
        public string st_Name { get; set; }

        /// <summary>
        /// The first value slot allows 2000 characters and the other two allow 500 each.
        /// </summary>
        [StringLength(2000)]
        public string st_Value_1 { get; set; }

        [StringLength(500)]
        public string st_Value_2 { get; set; }

        [StringLength(500)]
        public string st_Value_3 { get; set; }
    }
}
