/*
 * Maps one login row that combines employee profile fields (code, names, mobile, level, email,
 * status, reporting line, state) with a three-part composite key and a numeric level id.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Login_Master
    {
        /// <summary>
        /// user_id is long? and not part of the key, so Entity Framework neither treats it as
        /// unique nor requires a value.
        /// </summary>
        public long? user_id { get; set; }

        [StringLength(10)]
        public string emp_code { get; set; }

        [StringLength(100)]
        public string emp_name { get; set; }

        [StringLength(10)]
        public string emp_mobile_no { get; set; }

        /// <summary>
        /// emp_fname allows only 13 characters, while emp_lname allows 70 and emp_name allows 100.
        /// </summary>
        [StringLength(13)]
        public string emp_fname { get; set; }

        [StringLength(70)]
        public string emp_lname { get; set; }

        /// <summary>
        /// emp_level is text of up to 50 characters and emp_Level_id is a separate int?. Nothing in
        /// the class keeps the two in step.
        /// </summary>
        [StringLength(50)]
        public string emp_level { get; set; }

        [StringLength(50)]
        public string emp_emailid { get; set; }

        public bool? emp_status { get; set; }

        [StringLength(15)]
        public string emp_reportsto { get; set; }

        /// <summary>
        /// Three properties carry [Key]. Column Order 0, 1, 2 fixes the sequence Find expects, and
        /// this long comes first.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public long RC_Emp_ID { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string RC_Login_ID { get; set; }

        /// <summary>
        /// emp_state allows 2000 characters, far above the other text fields here.
        /// </summary>
        [StringLength(2000)]
        public string emp_state { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string emp_password { get; set; }

        public int? emp_Level_id { get; set; }
    }
}
