namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Exposes a single required LockIdentifier of up to 50 characters, with no declared key.
    /// </summary>
    public class VW_RET_Data_Locking
    {
        [Required]
        [StringLength(50)]
        public string LockIdentifier { get; set; }
    }
}
