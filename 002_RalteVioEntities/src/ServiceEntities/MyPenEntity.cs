/*
 * Data contracts for firm and PAN records. MyPenList wraps MyPenDetails entries, each with a firm
 * name, PAN number, firm types, document link and service. PanStatusList wraps PanCardStatus
 * entries, each giving PanStatus, DobStatus and firm types.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class MyPenList
    {
        /// <summary>
        /// Starts with an empty list so entries can be added directly; deserialization skips this
        /// constructor and can leave the list null.
        /// </summary>
        public MyPenList()
        {
            this.MypenList = new List<MyPenDetails>();
        }

        [DataMember]
        public List<MyPenDetails> MypenList { get; set; }
    }
    [DataContract]
    public class MyPenDetails
    {
   
        [DataMember]
        public string FirmName { get; set; }

        [DataMember]
        public string PanNumber { get; set; }

        /// <summary>
        /// The array has no initial value, so it is null unless set.
        /// </summary>
        [DataMember]
        public string[] FirmType { get; set; }


        [DataMember]
        public string PAN_DOC_URL { get; set; }

        [DataMember]
        public string  Firm_Service { get; set; }

    }

    [DataContract]
    public class PanStatusList
    {
        public PanStatusList()
        {
            this.PstatusList = new List<PanCardStatus>();
        }

        [DataMember]
        public List<PanCardStatus> PstatusList { get; set; }
    }
    [DataContract]
    public class PanCardStatus
    {
     
        [DataMember]
        public string PanStatus { get; set; }

        [DataMember]
        public string DobStatus { get; set; }

     

        [DataMember]
        public string[] FirmType { get; set; }
    }
}
