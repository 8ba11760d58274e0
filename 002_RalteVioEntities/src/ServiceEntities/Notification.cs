/*
 * NotificationDetails wraps a list of NotificationEntity items, each a typed title and message
 * with its date and time held as text.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class NotificationDetails
    {
        /// <summary>
        /// Null unless assigned; the same NotificationEntity type also fills the Notification list
        /// of PreCallSection.
        /// </summary>
        [DataMember]
        public List<NotificationEntity> NotificationList { get; set; }
    }
    [DataContract]
    public class NotificationEntity
    {
        [DataMember]
        public string Type { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public string NotificationDateTime { get; set; }
    }
}
