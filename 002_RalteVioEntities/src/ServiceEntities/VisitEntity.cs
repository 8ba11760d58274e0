/*
 * Data contract for one visit by a user to a retailer. It records planned, actual and rescheduled
 * dates and times, two ratings, an order value, a status, AndroidDate and AndroidTime, the
 * modifier and a location. Each date and time is a separate string, so combining or comparing them
 * is left to callers.
 */
using System.Web;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class VisitEntity
    {
        [DataMember]
        public string Mode { get; set; }
        [DataMember]
        public int Visit_id { get; set; }
        [DataMember]
        public string VisitChannel { get; set; }
        [DataMember]
        public int user_ID { get; set; }
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string VisitPlanDt { get; set; }
        [DataMember]
        public string VisitRatingRaltevio { get; set; }
        [DataMember]
        public string VisitRatingRaltevioMKT { get; set; }
        /// <summary>
        /// Decimal, so it reads 0 when the data omits it.
        /// </summary>
        [DataMember]
        public decimal OrderValue { get; set; }
        [DataMember]
        public string VisitActualDt { get; set; }
        [DataMember]
        public string VisitRschDate { get; set; }
        [DataMember]
        public string VisitStatus { get; set; }
        [DataMember]
        public string VisitActualTm { get; set; }
        [DataMember]
        public string VisitRschTm { get; set; }
        [DataMember]
        public string AndroidDate { get; set; }
        [DataMember]
        public string AndroidTime { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public string Lat { get; set; }
        /// <summary>
        /// Long here is only a property name, not the long type. It holds a string and serializes
        /// under the name Long.
        /// </summary>
        [DataMember]
        public string Long { get; set; }
    }
}
