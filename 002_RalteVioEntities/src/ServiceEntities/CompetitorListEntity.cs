/*
 * Two data contracts. One splits CompetitorEntity items into RaltevioShare and OtherShare lists,
 * either of which is null when absent. The other carries AppKey and ServerKey strings.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CompetitorListEntity
    {
        [DataMember]
        public List<CompetitorEntity> RaltevioShare { get; set; }
        [DataMember]
        public List<CompetitorEntity> OtherShare { get; set; }
    }
    [DataContract]
    public class CompetitorAddEntity
    {
        [DataMember]
        public string AppKey { get; set; }
        [DataMember]
        public string ServerKey { get; set; }
    }
}
