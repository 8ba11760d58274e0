/*
 * Carries one greeting event per user and bp_id, with a default message and the retailer's name,
 * firm, address and mobile. No key is declared.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Greetings
    {
        public long? User_id { get; set; }

        [StringLength(15)]
        public string bp_id { get; set; }

        /// <summary>
        /// This is mapped to a SQL date column, so any time of day is dropped. A value at 14:30
        /// comes back as 00:00 of the same day.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? gr_date { get; set; }

        [StringLength(20)]
        public string gr_event { get; set; }

        /// <summary>
        /// The default message may run to 1000 characters, and longer text fails validation.
        /// </summary>
        [StringLength(1000)]
        public string gr_default_msg { get; set; }

        [StringLength(100)]
        public string RetailerName { get; set; }

        [StringLength(100)]
        public string FirmName { get; set; }

        [StringLength(200)]
        public string Address { get; set; }

        [StringLength(10)]
        public string MobileNumber { get; set; }
    }
}
