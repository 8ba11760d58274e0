/*
 * Data contracts for a retailer document's file name and integer type, and for a uniqueness result
 * made of a status flag and a message.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerDocDetails
    {
        [DataMember]
        public string FileName { get; set; }
        [DataMember]
        public int DocType { get; set; }
    }

    [DataContract]
    public class RetailerDocumentUnique
    {
        [DataMember]
        public bool Status { get; set; }
        [DataMember]
        public string Message { get; set; }
    }
}
