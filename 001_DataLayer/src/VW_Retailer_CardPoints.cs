namespace DataLayer
{
    using System.Data.Entity;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    using System.Data.Entity.Spatial;

    /// <summary>
    /// Links a RetailerID to a card number, an int PrincipalClassifier, an optional send-card
    /// number and a table name. No key is declared.
    /// </summary>
    public class VW_Retailer_CardPoints
    {
        /// <summary>
        /// RetailerID, CardNo and TableName are [Required], so validation rejects null or blank
        /// values.
        /// </summary>
        [Required]
        [StringLength(50)]
        public string RetailerID { get; set; }

        [Required]
        [StringLength(15)]
        public string CardNo { get; set; }

        /// <summary>
        /// PrincipalClassifier is a non-nullable int, so a null from the store cannot be read into
        /// it.
        /// </summary>
        public int PrincipalClassifier { get; set; }

        [StringLength(15)]
        public string SendLoyCardNo { get; set; }

        [Required]
        [StringLength(50)]
        public string TableName { get; set; }
    }
}
