/*
 * Links one Roots id to a CP retailer id, a Seed retailer id and a LOB value, all carried as
 * strings.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RootsEntity
    {
        [DataMember]
        public string RootsID { get; set; }

        [DataMember]
        public string CPRetailerID { get; set; }

        [DataMember]
        public string SeedRetailerID { get; set; }

        [DataMember]
        public string LOB { get; set; }
    }
}
