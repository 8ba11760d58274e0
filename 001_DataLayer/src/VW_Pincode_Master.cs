namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Maps a numeric pincode to state, district, Mandal and area text, keyed on the pincode.
    /// </summary>
    public class VW_Pincode_Master
    {
        /// <summary>
        /// Pincode is a long here but 10-character text in VW_Employee and VW_Retailer, so joins
        /// need a conversion, and the numeric form cannot keep leading zeros.
        /// </summary>
        [Key]
        public long Pincode { get; set; }

        [StringLength(50)]
        public string State { get; set; }

        [StringLength(50)]
        public string District { get; set; }

        [StringLength(50)]
        public string Mandal { get; set; }

        [StringLength(100)]
        public string Area { get; set; }
    }
}
