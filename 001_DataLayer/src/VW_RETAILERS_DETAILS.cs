namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Describes a retailer keyed on bp_id, with its assigned Emp_ID, owner and firm names, card
    /// type, address, state, phones, category, pareto flag, enrollment date, coordinates and
    /// status.
    /// </summary>
    public class VW_RETAILERS_DETAILS
    {
        /// <summary>
        /// Emp_ID is not part of the key, so many bp_id rows may share one employee.
        /// </summary>
        public int Emp_ID { get; set; }

        /// <summary>
        /// The string key limited to 15 characters makes Find(bp_id) return at most one row.
        /// </summary>
        [Key]
        [StringLength(15)]
        public string bp_id { get; set; }

        [StringLength(50)]
        public string bp_owner_name { get; set; }

        [StringLength(100)]
        public string bp_name { get; set; }

        [StringLength(10)]
        public string bp_name_type { get; set; }

        [StringLength(10)]
        public string bp_loyalty_card_type { get; set; }

        [StringLength(200)]
        public string bp_add1 { get; set; }

        [StringLength(200)]
        public string bp_add2 { get; set; }

        [StringLength(25)]
        public string bp_state { get; set; }

        [StringLength(10)]
        public string bp_rmn { get; set; }

        [StringLength(10)]
        public string bp_phone2 { get; set; }

        [StringLength(10)]
        public string bp_cat { get; set; }

        [StringLength(10)]
        public string bp_pareto_flag { get; set; }

        public DateTime? bp_enroll_dt { get; set; }

        /// <summary>
        /// Latitude and longitude are text of up to 15 characters, so distance math needs parsing
        /// with an invariant culture first.
        /// </summary>
        [StringLength(15)]
        public string bp_lati { get; set; }

        [StringLength(15)]
        public string bp_long { get; set; }

        /// <summary>
        /// bp_status is bool?, and null is distinct from false.
        /// </summary>
        public bool? bp_status { get; set; }
    }
}
