namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Lists a points rate per year, state, type, points type and product, with no declared key.
    /// </summary>
    public class VW_Points_Master
    {
        /// <summary>
        /// The year here is text of up to 4 characters while sd_year elsewhere is int?, so matching
        /// them needs int.Parse or ToString.
        /// </summary>
        [StringLength(4)]
        public string pt_year { get; set; }

        [StringLength(100)]
        public string bp_state { get; set; }

        [StringLength(50)]
        public string sd_type { get; set; }

        [StringLength(50)]
        public string pt_type { get; set; }

        public int? prod_id { get; set; }

        /// <summary>
        /// pts is decimal? and may be null.
        /// </summary>
        public decimal? pts { get; set; }
    }
}
