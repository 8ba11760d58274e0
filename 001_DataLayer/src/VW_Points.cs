namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Holds a points statement per RecordID, bp_id and as-on date, with earned, network, redeemed
    /// and balance figures plus item lists as text.
    /// </summary>
    public class VW_Points
    {
        /// <summary>
        /// This is a three-part key in Column Order 0 to 2, so Find takes (RecordID, bp_id,
        /// pts_as_on_date).
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public decimal RecordID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(15)]
        public string bp_id { get; set; }

        [Key]
        [Column(Order = 2, TypeName = "date")]
        public DateTime? pts_as_on_date { get; set; }

        /// <summary>
        /// The class stores this figure, pts_network, pts_redeemed and pts_balance independently
        /// and does not compute pts_balance from the others.
        /// </summary>
        public decimal? pts_RalteVio { get; set; }

        public decimal? pts_network { get; set; }

        public decimal? pts_redeemed { get; set; }

        public decimal? pts_balance { get; set; }

        [StringLength(500)]
        public string pts_item_redeemed { get; set; }

        /// <summary>
        /// Column Order 3 to 5 on these properties does not extend the key because they lack [Key].
        /// pts_prov is double while the other figures are decimal?, so mixing them needs an
        /// explicit cast.
        /// </summary>
        [Column(Order = 3)]
        public double? pts_prov { get; set; }

        [Column(Order = 4)]
        [StringLength(500)]
        public string pts_item_eligiblefor { get; set; }

        [Column(Order = 5)]
        [StringLength(500)]
        public string pts_item_wishlist { get; set; }
    }
}
