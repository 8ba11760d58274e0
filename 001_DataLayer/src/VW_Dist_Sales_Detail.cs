/*
 * Carries one sales-detail row for Entity Framework per bp_id, year, month text, type and product,
 * with nullable quantity and revenue. No key is declared.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Dist_Sales_Detail
    {
        public long? User_ID { get; set; }

        [Required]
        [StringLength(15)]
        public string bp_id { get; set; }

        public int? sd_year { get; set; }

        [StringLength(10)]
        public string sd_month { get; set; }

        [StringLength(50)]
        public string sd_type { get; set; }

        public int? prod_id { get; set; }

        /// <summary>
        /// sd_Qty and sd_revenue are decimal?. LINQ Sum over them skips nulls, but adding two with
        /// + gives null if either one is null.
        /// </summary>
        public decimal? sd_Qty { get; set; }

        public decimal? sd_revenue { get; set; }
    }
}
