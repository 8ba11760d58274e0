/*
 * Data contract bundling a RetailerPointEntity and a PointDetailProperty into one point statement.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class PointStatementEntity
    {
        [DataMember]
        public RetailerPointEntity RetailerPointList { get; set; }

        [DataMember]
        public PointDetailProperty pointDetailProperty { get; set; }
    }
}
