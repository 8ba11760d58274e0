namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Carries the same seven pending-task counters as VW_Pending_tasks_New, with the same two-part
    /// key of Emp_ID and User_ID, as a separate type.
    /// </summary>
    public class VW_Pending_tasks_Retailer_Master
    {
        /// <summary>
        /// Column Order 0 and 1 fix the argument order for Find: Emp_ID first, then User_ID.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int Emp_ID { get; set; }

        [Key]
        [Column(Order = 1)]
        public long? User_ID { get; set; }

        /// <summary>
        /// A null counter differs from 0, so use GetValueOrDefault() before comparing or adding.
        /// </summary>
        public int? pt_Profile_approval { get; set; }

        public int? pt_sales_entry { get; set; }

        public int? pt_sales_validation { get; set; }

        public int? pt_complaints { get; set; }

        public int? pt_interactions { get; set; }

        public int? pt_upcoming_visits { get; set; }

        public int? pt_greetings { get; set; }
    }
}
