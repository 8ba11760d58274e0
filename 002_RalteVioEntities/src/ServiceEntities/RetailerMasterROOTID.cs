/*
 * Groups RootsID, CPRetailerID, SEEDRetailerID, LOB and LCN as five strings, so no id format is
 * enforced here.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerMasterROOTID
    {
        [DataMember]
        public string RootsID { get; set; }
        [DataMember]
        public string CPRetailerID { get; set; }
        [DataMember]
        public string SEEDRetailerID { get; set; }
        [DataMember]
        public string LOB { get; set; }
        [DataMember]
        public string LCN { get; set; }
    }
}
