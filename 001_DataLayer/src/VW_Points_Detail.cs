namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Carries points per user, bp_id, parent bp_id, year, type and product, with a one-character
    /// booster flag and base and total points. No key is declared.
    /// </summary>
    public class VW_Points_Detail
    {
        public long? User_id { get; set; }

        [Required]
        [StringLength(15)]
        public string bp_id { get; set; }

        [StringLength(15)]
        public string parent_bp_id { get; set; }

        public int? sd_year { get; set; }

        [StringLength(50)]
        public string sd_type { get; set; }

        public int? prod_id { get; set; }

        /// <summary>
        /// Despite its name, sd_Booster_points is one character of text, not a number.
        /// </summary>
        [StringLength(1)]
        public string sd_Booster_points { get; set; }

        /// <summary>
        /// Base and total are double?, and the class does not derive the total from the base.
        /// </summary>
        public double? sd_Base_points { get; set; }

        public double? sd_Total_points { get; set; }
    }
}
