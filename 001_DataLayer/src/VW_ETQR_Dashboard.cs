/*
 * Holds yearly counts per user and bp_pareto_flag for Entity Framework. Every count is int?, so a
 * missing figure reads as null rather than 0, and there is no declared key.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_ETQR_Dashboard
    {
        public long? User_id { get; set; }

        [StringLength(10)]
        public string bp_pareto_flag { get; set; }

        public int? etqrd_year { get; set; }

        public int? etqrd_enroll { get; set; }

        public int? etqrd_trans { get; set; }

        public int? etqrd_qual { get; set; }

        public int? etqrd_redeem { get; set; }
    }
}
