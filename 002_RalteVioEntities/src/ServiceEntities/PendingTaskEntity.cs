/*
 * PendingTaskEntity reports, for one numeric user id, how many items are pending in each task
 * category, such as profile approvals, sales entries, complaints, interactions, visits and
 * greetings.
 */
using System;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class PendingTaskEntity
    {
        [DataMember]
        public Int64 User_Id { get; set; }

        /// <summary>
        /// Every count is a plain int, so a category with no data is sent as 0, not null.
        /// </summary>
        [DataMember]
        public int ProfileApproval { get; set; }

        [DataMember]
        public int SalesEntry { get; set; }

        [DataMember]
        public int SalesValidation { get; set; }

        [DataMember]
        public int Complaints { get; set; }

        [DataMember]
        public int Interaction { get; set; }

        [DataMember]
        public int UpcommingVisits { get; set; }

        [DataMember]
        public int Greetings { get; set; }
    }
}
