/*
 * Records one retailer enrollment exchange: request and response XML, token, card number, and an
 * enrollment code and message. It then holds a second stitch request and response with its own
 * code and message, followed by creation audit and channel.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_PB_RetailerEnrollmentForPBAccountBalance
    {
        /// <summary>
        /// RecordID is a non-nullable long with no [Key]. The Id naming convention does not match
        /// this name.
        /// </summary>
        public long RecordID { get; set; }

        [StringLength(50)]
        public string Retailer_ID { get; set; }

        /// <summary>
        /// There is no StringLength on this or the other XML properties, so the model places no
        /// length limit on them.
        /// </summary>
        public string EnrollmentRequestXML { get; set; }

        public string EnrollmentResponseXML { get; set; }

        [StringLength(100)]
        public string Token { get; set; }

        [StringLength(50)]
        public string LoyCardNumber { get; set; }

        /// <summary>
        /// Codes are text of up to 10 characters and messages up to 500. The enrollment and stitch
        /// steps each keep their own pair.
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

        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string Createdby { get; set; }

        /// <summary>
        /// Channel is text of up to 20 characters.
        /// </summary>
        [StringLength(20)]
        public string Channel { get; set; }
    }
}
