namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Holds per-employee counts of pending tasks in seven categories, keyed on Emp_ID alone.
    /// </summary>
    public class VW_Pending_tasks
    {
        [Key]
        public int Emp_ID { get; set; }

        /// <summary>
        /// User_ID is not part of the key here, so one Emp_ID maps to exactly one row.
        /// </summary>
        public long? User_ID { get; set; }

        /// <summary>
        /// Each count is int?. Adding counts with + gives null if any is null (3 + null is null),
        /// so totals need GetValueOrDefault().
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
