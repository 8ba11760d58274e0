namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Maps a region code to a required name, a zone code and a state, keyed on Region_Code.
    /// </summary>
    public class VW_Region
    {
        [Key]
        public int Region_Code { get; set; }

        [Required]
        [StringLength(50)]
        public string Region_Name { get; set; }

        /// <summary>
        /// Zone_Code is a non-nullable int, so a null from the store cannot be materialized.
        /// </summary>
        public int Zone_Code { get; set; }

        [StringLength(50)]
        public string State { get; set; }
    }
}
