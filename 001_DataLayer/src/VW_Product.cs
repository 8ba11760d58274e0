namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Describes a product keyed on prod_id, with name, company, unit of measure, status and two
    /// quantities.
    /// </summary>
    public class VW_Product
    {
        [Key]
        public int prod_id { get; set; }

        [StringLength(200)]
        public string prod_name { get; set; }

        [StringLength(20)]
        public string Prod_company { get; set; }

        [StringLength(10)]
        public string UOM { get; set; }

        /// <summary>
        /// prod_status is bool?, so null is distinct from false.
        /// </summary>
        public bool? prod_status { get; set; }

        /// <summary>
        /// ScanQty and TotalQty are decimal?, and the class does not relate one to the other.
        /// </summary>
        public decimal? ScanQty { get; set; }

        public decimal? TotalQty { get; set; }
    }
}
