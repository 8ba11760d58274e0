/*
 * One retailer's verification state with name, firm, mobile, state, district and two sub-territory
 * codes. VerificationStatus is text and VerificationCode a nullable int, so the code can be nil
 * while the status string is set.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerStatus
    {
        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string FirmName { get; set; }

        [DataMember]
        public string MobileNo { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string District { get; set; }

        [DataMember]
        public string SubTerritoryCode { get; set; }

        [DataMember]
        public string VerificationStatus { get; set; }

        [DataMember]
        public Nullable<int> VerificationCode { get; set; }

        [DataMember]
        public string SEEDSubTerritoryCode { get; set; }
    }
}
