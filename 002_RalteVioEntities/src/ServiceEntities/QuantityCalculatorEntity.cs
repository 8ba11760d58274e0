/*
 * Input for a quantity calculation: a retailer id, the retailer's redeemable points as a decimal,
 * and a list of candidate products with their point values.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class QuantityCalculatorEntity
    {
        [DataMember]
        public string Retailer_Id { get; set; }

        [DataMember]
        public decimal Redeemable_Points { get; set; }

        [DataMember]
        public List<QuantityCalculatorProductEnity> ProductList { get; set; }
    }

    [DataContract]
    public class QuantityCalculatorProductEnity
    {
        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public string ProductCategory { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        /// <summary>
        /// PointValue is a string while Redeemable_Points is a decimal, so comparing or dividing
        /// them requires parsing this value first.
        /// </summary>
        [DataMember]
        public string PointValue { get; set; }
    }
}
