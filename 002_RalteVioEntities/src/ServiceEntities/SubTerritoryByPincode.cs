/*
 * Data contract pairing a sub-territory code with its name, both strings.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class SubTerritoryByPincode
    {
        [DataMember]
        public string SubTerritoryCode { get; set; }
        [DataMember]
        public string SubTerritoryName { get; set; }
    }
}
