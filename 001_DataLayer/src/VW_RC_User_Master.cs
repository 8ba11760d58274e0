namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Gives a user's id, employee code, name, mobile, email, photo path and birth date, with no
    /// declared key.
    /// </summary>
    public class VW_RC_User_Master
    {
        /// <summary>
        /// User_ID is long? here while VW_RC_App_Settings uses int, so values above Int32.MaxValue
        /// (2,147,483,647) do not fit there.
        /// </summary>
        public long? User_ID { get; set; }

        [StringLength(10)]
        public string Emp_Code { get; set; }

        [StringLength(100)]
        public string emp_name { get; set; }

        [StringLength(10)]
        public string emp_mobile_no { get; set; }

        [StringLength(50)]
        public string emp_emailid { get; set; }

        /// <summary>
        /// emp_photo is text of up to 100 characters.
        /// </summary>
        [StringLength(100)]
        public string emp_photo { get; set; }

        public DateTime? emp_dob { get; set; }
    }
}
