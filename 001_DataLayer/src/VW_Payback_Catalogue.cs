/*
 * Lists catalogue gifts with a category and a points value, keyed on Gift_code plus Gift_Name.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Payback_Catalogue
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(20)]
        public string Gift_code { get; set; }

        [StringLength(100)]
        public string Gift_Category { get; set; }

        /// <summary>
        /// Key part 1 means one Gift_code can appear under several Gift_Name values.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        [StringLength(100)]
        public string Gift_Name { get; set; }

        /// <summary>
        /// The points value is text of up to 500 characters, so arithmetic needs parsing first.
        /// </summary>
        [StringLength(500)]
        public string Gift_Points_Value { get; set; }
    }
}
