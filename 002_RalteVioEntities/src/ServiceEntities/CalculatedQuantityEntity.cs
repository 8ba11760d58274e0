/*
 * Declares three serializable shapes with no logic. One record carries a product code, a retailer
 * id and a nested list of products. The other two are per-product records, one short and one
 * detailed. Quantities are decimal while points, percentages and shares are double, so arithmetic
 * across them needs an explicit cast.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CalculatedQuantityEntity
    {
        [DataMember]
        public string RequierdFurtherMore { get; set; }

        [DataMember]
        public string ProductCode { get; set; }

        [DataMember]
        public string RetailerID { get; set; }

        /// <summary>
        /// Null rather than empty when the member is absent, since the serializer runs no
        /// constructor.
        /// </summary>
        [DataMember]
        public List<CalculatedQuantityProductEntity> ProductList { get; set; }
    }

    [DataContract]
    public class CalculatedQuantityProductEntity
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public decimal volume { get; set; }

        [DataMember]
        public double Percentage { get; set; }
    }


    [DataContract]
    public class CalculatedQuantityProductDetailEntity
    {
        [DataMember]
        public int ProductID { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public decimal QuantityLastYear { get; set; }

        [DataMember]
        public double unitPointLastYear { get; set; }

        [DataMember]
        public double PointsLastYear { get; set; }

        [DataMember]
        public double PercentageLastYear { get; set; }

        [DataMember]
        public double AdditionalPointsRequired { get; set; }

        [DataMember]
        public double PointsCurrentYear { get; set; }

        [DataMember]
        public decimal QuantityRequired { get; set; }

        /// <summary>
        /// Kept beside QuantityRequired as separate text, and nothing here keeps the two in step.
        /// The same holds for ProductShareString and ProductShare.
        /// </summary>
        [DataMember]
        public string QuantityRequiredString { get; set; }

        [DataMember]
        public double ProductShare { get; set; }

        [DataMember]
        public string ProductShareString { get; set; }

    }
}
