/*
 * Data contract carrying the help desk email and the toll-free number as strings.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class AppFields
    {
        [DataMember]
        public string HelpDeskEmail { get; set; }
       [DataMember]
        public string TollFree { get; set; }
    }
}
