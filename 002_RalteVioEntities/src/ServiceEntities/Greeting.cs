/*
 * Data contracts for greetings sent to retailers. GreetingEntity describes one greeting along with
 * its retailer's contact and image details. GreetingList sorts these entities into today, tomorrow
 * and week lists, and SendGreetingMessage pairs a retailer id with message text. Every member is a
 * string, so ids and dates travel as text and nothing here parses or checks them.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class GreetingEntity
    {
        [DataMember]
        public string User_Id { get; set; }

        [DataMember]
        public string RetailerId { get; set; }

        [DataMember]
        public string GreetingDate { get; set; }

        [DataMember]
        public string GreetingEvent { get; set; }

        [DataMember]
        public string GreetingMsg { get; set; }

        [DataMember]
        public string RetailerName { get; set; }

        [DataMember]
        public string FirmName { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string MobileNumber { get; set; }

        [DataMember]
        public string ImageURl { get; set; }
    }

    [DataContract]
    public class GreetingList 
    {
        /// <summary>
        /// Each of the three lists is null unless set, and nothing here stops the same entity from
        /// appearing in more than one list.
        /// </summary>
        [DataMember]
        public List<GreetingEntity> TodayGreeting { get; set; }

        [DataMember]
        public List<GreetingEntity> TomorrowGreeting { get; set; }

        [DataMember]
        public List<GreetingEntity> WeekGreeting { get; set; }
    }

    [DataContract]
    public class SendGreetingMessage
    {
        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public string Message { get; set; }
    }
}
