/*
 * Lists a retailer's root, CP and seed identifiers with a LOB and a date. Column Order 0 to 5 is
 * set on every property, but none carries [Key].
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_GetRootID
    {
        /// <summary>
        /// Column Order only fixes column position. Without [Key] it adds nothing to a key.
        /// </summary>
        [Column(Order = 0)]
        [StringLength(50)]
        public string Retailer_id { get; set; }

        /// <summary>
        /// RootsID allows 500 characters, while the other identifiers allow 50.
        /// </summary>
        [Column(Order = 1)]
        [StringLength(500)]
        public string RootsID { get; set; }

        [Column(Order = 2)]
        [StringLength(50)]
        public string CPRetailerID { get; set; }

        [Column(Order = 3)]
        [StringLength(50)]
        public string SeedRetailerID { get; set; }

        [Column(Order = 4)]
        [StringLength(50)]
        public string LOB { get; set; }

        [Column(Order = 5)]
        public DateTime? Date { get; set; }
    }
}
