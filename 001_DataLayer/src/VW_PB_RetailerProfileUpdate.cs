namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Records one retailer profile-update exchange: request and response XML, a result code and
    /// message, creation audit, channel and an optional group Guid.
    /// </summary>
    public class VW_PB_RetailerProfileUpdate
    {
        public long RecordID { get; set; }

        [StringLength(50)]
        public string Retailer_ID { get; set; }

        /// <summary>
        /// Neither XML property has StringLength, so the model places no length limit on them.
        /// </summary>
        public string ProfileUpdateRequestXML { get; set; }

        public string ProfileUpdateResponseXML { get; set; }

        /// <summary>
        /// This code allows 20 characters, twice the 10 allowed for enrollment codes.
        /// </summary>
        [StringLength(20)]
        public string ProfileUpdateCode { get; set; }

        [StringLength(500)]
        public string ProfileUpdateMessage { get; set; }

        public DateTime? CreatedOn { get; set; }

        [StringLength(50)]
        public string Createdby { get; set; }

        [StringLength(20)]
        public string Channel { get; set; }

        /// <summary>
        /// GroupID is Guid? and not a key, so several rows may share one value or have none.
        /// </summary>
        public Guid? GroupID { get; set; }
    }
}
