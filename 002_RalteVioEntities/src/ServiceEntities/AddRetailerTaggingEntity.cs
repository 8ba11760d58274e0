/*
 * A four-string data contract. ContributionTagYear is text, so nothing here checks that it holds a
 * year.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class AddRetailerTaggingEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string ContributionTag { get; set; }
        [DataMember]
        public string ContributionTagYear { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
    }
}
