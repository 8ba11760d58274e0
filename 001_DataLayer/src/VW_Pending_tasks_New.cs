namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Carries the same seven pending-task counters as VW_Pending_tasks, but keyed on Emp_ID plus
    /// User_ID.
    /// </summary>
    public class VW_Pending_tasks_New
    {
        /// <summary>
        /// This is a composite key in Column Order 0, 1, so one Emp_ID can carry several rows, one
        /// for each User_ID, and Find takes (Emp_ID, User_ID).
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int Emp_ID { get; set; }

        [Key]
        [Column(Order = 1)]
        public long? User_ID { get; set; }

        /// <summary>
        /// The counters are int?, and summing them with + yields null as soon as one is null.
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
