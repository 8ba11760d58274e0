/*
 * Maps one employee row keyed on Emp_ID, with contact and address text, state and pincode, status
 * flags, audit fields, reporting line, zone and LOB.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Employee
    {
        /// <summary>
        /// The explicit [Key] is on an int, so Find(id) looks up a row by this value alone.
        /// </summary>
        [Key]
        public int Emp_ID { get; set; }

        [StringLength(20)]
        public string Nav_ID { get; set; }

        public int? Emp_Designation { get; set; }

        /// <summary>
        /// Emp_name is the only [Required] property here. Validation rejects null, blank text, or
        /// more than 50 characters.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string Emp_name { get; set; }

        public DateTime? DOB { get; set; }

        [StringLength(50)]
        public string EmailId { get; set; }

        /// <summary>
        /// Mobile_No allows 10 characters while LandLine allows 18. A longer value fails
        /// StringLength validation on save.
        /// </summary>
        [StringLength(10)]
        public string Mobile_No { get; set; }

        [StringLength(18)]
        public string LandLine { get; set; }

        [StringLength(50)]
        public string Emp_Address1 { get; set; }

        [StringLength(50)]
        public string Emp_Address2 { get; set; }

        [StringLength(50)]
        public string Emp_Address3 { get; set; }

        [StringLength(50)]
        public string Emp_Address4 { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(10)]
        public string Pincode { get; set; }

        /// <summary>
        /// Because this is bool?, null, true and false are distinct. A bare if will not compile, so
        /// test with == true or GetValueOrDefault().
        /// </summary>
        public bool? Employee_Status { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string Modifiedby { get; set; }

        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// ReportsTo is text of up to 20 characters while Emp_ID is an int, so comparing the two
        /// needs an explicit conversion.
        /// </summary>
        [StringLength(20)]
        public string ReportsTo { get; set; }

        [StringLength(100)]
        public string Zone { get; set; }

        [StringLength(20)]
        public string SID { get; set; }

        [StringLength(20)]
        public string SD { get; set; }

        public DateTime? PB_Date { get; set; }

        public bool? Identity_flag { get; set; }

        [StringLength(10)]
        public string LOB { get; set; }
    }
}
