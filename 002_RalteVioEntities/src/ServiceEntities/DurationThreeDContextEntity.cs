/*
 * Describes one round by id and name with optional start and end dates; either date can be null,
 * and nothing checks their order.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class DurationThreeDContextEntity
    {
        [DataMember]
        public int Round_ID { get; set; }
        [DataMember]
        public string Round_Name { get; set; }
        [DataMember]
        public DateTime? StartDate { get; set; }
        [DataMember]
        public DateTime? EndDate { get; set; }
    }
}
