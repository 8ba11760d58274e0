/*
 * A six-member data contract. Verification_Code is a plain int, so an omitted value deserializes
 * as 0, while RejectReason and the other string members come through as null.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerProfileVerificationEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string SubTerritoryCode { get; set; }
        [DataMember]
        public int Verification_Code { get; set; }
        [DataMember]
        public string SalesPersonCode { get; set; }
        [DataMember]
        public string RejectReason { get; set; }
        [DataMember]
        public string CounterType { get; set; }
    }
}
