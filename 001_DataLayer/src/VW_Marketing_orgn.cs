/*
 * Links a bp_id to an int marketing executive and a text manager, keyed on bp_id and mktg_exec
 * together.
 */
namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    public class VW_Marketing_orgn
    {
        [Key]
        [Column(Order = 0)]
        [StringLength(15)]
        public string bp_id { get; set; }

        /// <summary>
        /// Key part 1 makes Find take (bp_id, mktg_exec), so one bp_id can have several rows.
        /// </summary>
        [Key]
        [Column(Order = 1)]
        public int mktg_exec { get; set; }

        [StringLength(20)]
        public string mktg_mgr { get; set; }
    }
}
