namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Records profile image paths per user with creation and modification audit, keyed on RecordID
    /// plus UserID.
    /// </summary>
    public class VW_ProfileImages
    {
        [Key]
        [Column(Order = 0)]
        public int RecordID { get; set; }

        /// <summary>
        /// UserID is text of up to 50 characters here while user ids elsewhere are long, so joins
        /// need a conversion. Key part 1 lets one RecordID pair with several UserIDs.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(50)]
        public string UserID { get; set; }

        /// <summary>
        /// The image path allows 500 characters.
        /// </summary>
        [StringLength(500)]
        public string img_path { get; set; }

        [StringLength(50)]
        public string createdBy { get; set; }

        public DateTime? createdOn { get; set; }

        [StringLength(50)]
        public string ModifiedBy { get; set; }

        public DateTime? ModifiedOn { get; set; }
    }
}
