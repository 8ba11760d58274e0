/*
 * Holds one summary value per user, bp_id, year, month text and type for Entity Framework, with no
 * declared key.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Dist_Sales_Summary
    {
        public long? User_ID { get; set; }

        [Required]
        [StringLength(15)]
        public string bp_id { get; set; }

        public int? ss_year { get; set; }

        /// <summary>
        /// The month is text of up to 10 characters while the year is int?, so a filter on both
        /// mixes a string match with a number match.
        /// </summary>
        [StringLength(10)]
        public string ss_month { get; set; }

        [StringLength(50)]
        public string ss_type { get; set; }

        public decimal? ss_Value { get; set; }
    }
}
