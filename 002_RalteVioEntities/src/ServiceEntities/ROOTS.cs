namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// Points balances are numeric here, while LanvolixPointsDetails carries the same kind of
    /// figures as strings. Converting between the two means parsing.
    /// </summary>
    public class ROOTS
    {
        public decimal earnPoints { get; set; }
        public decimal redeemedPoints { get; set; }
        public decimal POS { get; set; }
        public decimal availableBalance { get; set; }
        /// <summary>
        /// This is a string even though the other balances are decimal.
        /// </summary>
        public string apiBalance { get; set; }
        /// <summary>
        /// Null here is a separate state from zero expiring points.
        /// </summary>
        public decimal? expiryPoints { get; set; }
        public string expiryDate { get; set; }
        public string BalanceTillDate { get; set; }
      
    }

    /// <summary>
    /// Every field is a string, so arithmetic on these values needs parsing first.
    /// </summary>
    public class LanvolixPointsDetails
    {
        public string BalanceTillDate { get; set; }
        
        public string earnPoints { get; set; }
        public string redeemedPointsPB { get; set; }
        public string redeemedPointsQC { get; set; }
        public string availableBalance { get; set; } 
        public string jmsRedeemedPoints { get; set; }
        public string tDSDeduction { get; set; }
    }
}
