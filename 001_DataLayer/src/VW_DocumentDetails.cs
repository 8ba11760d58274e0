/*
 * Describes a document row with type, URL, author, creation time and name, keyed on RecordID plus
 * URL.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_DocumentDetails
    {
        /// <summary>
        /// This is a composite key in Column Order 0 then 1, so Find takes (RecordID, URL) in that
        /// order. Two rows sharing a RecordID but differing in URL are distinct entities.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public decimal RecordID { get; set; }

        [StringLength(5)]
        public string Type { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(500)]
        public string URL { get; set; }

        [StringLength(50)]
        public string CreatedBy { get; set; }

        public DateTime? CreatedOn { get; set; }

        [StringLength(100)]
        public string DocumentName { get; set; }
    }
}
