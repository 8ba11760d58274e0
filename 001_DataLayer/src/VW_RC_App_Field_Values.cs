/*
 * Maps a field name, the key, of up to 50 characters to a value of up to 200 characters.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_RC_App_Field_Values
    {
        [Key]
        [StringLength(50)]
        public string Field_Name { get; set; }

        [StringLength(200)]
        public string Field_Value { get; set; }
    }
}
