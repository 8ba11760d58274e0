/*
 * A flat data contract holding retailer_id, retailer_DoB, Pan_Number and other text, plus two int
 * flags, Pan_Validate and dobValidate. Because the flags are non-nullable, each reads 0 when
 * omitted.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerMasterDOBEntity
    {
        [DataMember]
        public string retailer_id { get; set; }
        [DataMember]
        public string retailer_DoB { get; set; }
        [DataMember]
        public string Pan_Number { get; set; }
        [DataMember]
        public int Pan_Validate { get; set; }
        [DataMember]
        public string Firm_Type { get; set; }
        [DataMember]
        public string coll_url { get; set; }
        [DataMember]
        public int dobValidate { get; set; }
    }    
}
