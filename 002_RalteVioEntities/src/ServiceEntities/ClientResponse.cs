/*
 * A generic envelope around any payload type T. Its four members serialize under the names status,
 * response, responseCode and message rather than their property names.
 */
using RalteVio.Entities.Enums;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ClientResponse<T>
    {
        [DataMember(Name = "status")]
        public bool IsStatus { get; set; }

        [DataMember(Name = "response")]
        public T Response { get; set; }

        [DataMember(Name = "responseCode")]
        public ResponseCode ResponseCode { get; set; }

        [DataMember(Name="message")]
        public string ResponseMessage { get; set; }
    }
}
