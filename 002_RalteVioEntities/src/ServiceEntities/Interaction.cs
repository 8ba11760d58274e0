/*
 * Data contracts for logged retailer interactions. InteractionData groups InteractionEntity
 * records first by direction, through its Inbound and Outbound InteractionList members, and then
 * by channel, into SMS and Phone lists, with a total record count alongside. Each entity also
 * carries its own direction and channel as strings, and nothing in these types checks that those
 * match the list the entity sits in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class InteractionEntity
    {
        [DataMember]
        public string InteractionId { get; set; }

        [DataMember]
        public string InteractionDir { get; set; }

        [DataMember]
        public string InteractionLoggedChannel { get; set; }

        [DataMember]
        public string InteractionLoggedBy { get; set; }

        [DataMember]
        public string InteractionLoggedByRole { get; set; }

        /// <summary>
        /// Numeric here, while most other ids in this entity are strings and GreetingEntity carries
        /// User_Id as a string; an unset value serializes as 0.
        /// </summary>
        [DataMember]
        public Int64 User_Id { get; set; }

        [DataMember]
        public string RetailerId { get; set; }

        [DataMember]
        public string RetailerOwnerName { get; set; }

        [DataMember]
        public string RetailerName { get; set; }

        [DataMember]
        public string RetailerAddress1 { get; set; }

        [DataMember]
        public string RetailerAddress2 { get; set; }

        [DataMember]
        public string RetailerMobileNo { get; set; }

        [DataMember]
        public string InteractionPriority { get; set; }

        [DataMember]
        public string InteractionCat { get; set; }

        [DataMember]
        public string InteractionSubcat { get; set; }

        [DataMember]
        public string InteractionStatus { get; set; }

        [DataMember]
        public string InteractionDT { get; set; }

        [DataMember]
        public string InteractionDesc { get; set; }

        /// <summary>
        /// A non-nullable int, so an unset turnaround value is sent as 0 rather than omitted or
        /// null.
        /// </summary>
        [DataMember]
        public int InteractionTAT { get; set; }

    }

    [DataContract]
    public class InteractionData
    {
        /// <summary>
        /// Set independently of the lists: these classes do not compute it from how many SMS and
        /// Phone entries Inbound and Outbound hold.
        /// </summary>
        [DataMember]
        public int TotalRecordCount { get; set; }

        [DataMember]
        public InteractionList Inbound { get; set; }

        [DataMember]
        public InteractionList Outbound { get; set; }
    }

    [DataContract]
    public class InteractionList
    {
        [DataMember]
        public List<InteractionEntity> SMS { get; set; }

        [DataMember]
        public List<InteractionEntity> Phone { get; set; }
    }
}
