/*
 * A document's type and URL as two strings, sent as a data contract with no validation.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class DocumentEntity
    {
        [DataMember]
        public string DocType { get; set; }

        [DataMember]
        public string URL { get; set; }
    }
}
