/*
 * Holds the same enrollment and stitch columns as VW_PB_RetailerEnrollmentForPBAccountBalance,
 * property for property, as a separate type. Values from one type cannot be assigned to the other
 * without copying each property.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_PB_RetailerEnrollment_MobileApp
    {
        /// <summary>
        /// RecordID is a non-nullable long and carries no [Key] attribute.
        /// </summary>
        public long RecordID { get; set; }

        [StringLength(50)]
        public string Retailer_ID { get; set; }

        /// <summary>
        /// The request and response XML have no StringLength, so their length is unbounded in the
        /// model.
        /// </summary>
        public string EnrollmentRequestXML { get; set; }

        public string EnrollmentResponseXML { get; set; }

        [StringLength(100)]
        public string Token { get; set; }

        [StringLength(50)]
        public string LoyCardNumber { get; set; }

        /// <summary>
        /// The enrollment code (10 characters) and message (500 characters) are kept apart from
        /// StitchCode and StitchMessage below.
        /// </summary>
        [StringLength(10)]
        public string EnrollmentCode { get; set; }

        [StringLength(500)]
        public string EnrollmentMessage { get; set; }

        public string StitchRequstXML { get; set; }

        public string StitchResponeXML { get; set; }

        [StringLength(10)]
        public string StitchCode { get; set; }

        [StringLength(500)]
        public string StitchMessage { get; set; }

        /// <summary>
        /// CreatedOn is a full DateTime? and keeps the time of day.
        /// </summary>
        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string Createdby { get; set; }

        [StringLength(20)]
        public string Channel { get; set; }
    }
}
