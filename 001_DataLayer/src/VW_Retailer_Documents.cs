namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Describes one uploaded retailer document with type and upload source, keyed on six
    /// properties.
    /// </summary>
    public class VW_Retailer_Documents
    {
        /// <summary>
        /// This is a six-part key in Column Order 0 to 5: Doc_Id, Verified_ID, Retailer_ID,
        /// Doc_Path, Created_By, Created_Date. Find needs all six in that order.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        public int Doc_Id { get; set; }

        [Key]
        [Column(Order = 1)]
        public int Verified_ID { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(50)]
        public string Retailer_ID { get; set; }

        /// <summary>
        /// Doc_Path is part of the key and can be 2000 characters long.
        /// </summary>
        [Key]
        [Column(Order = 3)]
        [StringLength(2000)]
        public string Doc_Path { get; set; }

        [Key]
        [Column(Order = 4)]
        [StringLength(100)]
        public string Created_By { get; set; }

        /// <summary>
        /// Created_Date is a non-nullable DateTime in the key, so lookups must match it to the
        /// exact stored time.
        /// </summary>
        [Key]
        [Column(Order = 5)]
        public DateTime Created_Date { get; set; }

        [StringLength(50)]
        public string Doc_type { get; set; }

        [StringLength(500)]
        public string Upload_Source { get; set; }
    }
}
