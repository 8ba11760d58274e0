/*
 * Records one retailer visit: where it happened, its two ratings, order value, actual and planned
 * dates, status, and any collateral with its channel, type, status, URL and details, plus who
 * modified it. Coordinates, dates and ratings all travel as strings, so callers must parse them
 * before numeric or date use.
 */
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RccommentaryEntity
    {
        [DataMember]
        public string Retailer_ID { get; set; }
        [DataMember]
        public string Longitude { get; set; }
        [DataMember]
        public string Latitude { get; set; }
        /// <summary>
        /// Nullable, so a record with no user serializes as nil rather than zero.
        /// </summary>
        [DataMember]
        public int? User_ID { get; set; }
        [DataMember]
        public string VisitRatingRaltevio { get; set; }
        [DataMember]
        public string VisitRatingRaltevioMkt { get; set; }
        [DataMember]
        public decimal? OrderValue { get; set; }
        [DataMember]
        public string VisitActulDateTime { get; set; }
        [DataMember]
        public string VisitStatus { get; set; }

        [DataMember]
        public string ChannelofConfirmation { get; set; }
        [DataMember]
        public string CollateralConfirmationDate { get; set; }
        [DataMember]
        public string VisitPlanDt { get; set; }
        [DataMember]
        public string CollateralType { get; set; }
        [DataMember]
        public string CollateralStatus { get; set; }
        [DataMember]
        public string CollateralURL { get; set; }
        [DataMember]
        public string CollateralDetails { get; set; }
        /// <summary>
        /// GiftCataLog and PaybackCard are plain bools and read as false when absent from the
        /// incoming data.
        /// </summary>
        [DataMember]
        public bool GiftCataLog { get; set; }
        [DataMember]
        public bool PaybackCard { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
    }
}
