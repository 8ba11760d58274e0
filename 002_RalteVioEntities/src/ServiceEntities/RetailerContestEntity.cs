/*
 * Data contracts for a display contest. InsertDisplayContestEntity carries one retailer's
 * purchase, inventory, rating, image link and coordinates. RetailerDisplayContestEntity describes
 * a retailer's contest entry with its collateral and inventory date windows as strings.
 * RetailerContestEntity groups a list of those entries with a list of DisplayContestRatingSection
 * rows, each holding a rating, a value and a message.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class InsertDisplayContestEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string UserID { get; set; }
        /// <summary>
        /// Nullable, so an absent figure stays null rather than becoming 0.
        /// </summary>
        [DataMember]
        public decimal? CumulativePurchase { get; set; }
        [DataMember]
        public decimal? Inventory { get; set; }
        [DataMember]
        public string Rating { get; set; }
        /// <summary>
        /// Named image_URL here but ImageURl on RetailerDisplayContestEntity, so the two types use
        /// different keys for the image link.
        /// </summary>
        [DataMember]
        public string image_URL { get; set; }
        [DataMember]
        public string Lat { get; set; }
        [DataMember]
        public string Long { get; set; }
        /// <summary>
        /// Not nullable, so a payload without it yields contest id 0.
        /// </summary>
        [DataMember]
        public int DisplayContestId { get; set; }
    }

    [DataContract]
    public class RetailerDisplayContestEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string UserID { get; set; }
        [DataMember]
        public decimal? CumulativePurchase { get; set; }
        [DataMember]
        public decimal? Inventory { get; set; }
        [DataMember]
        public string Rating { get; set; }
        [DataMember]
        public string ImageURl { get; set; }
        [DataMember]
        public string CollateralStartDate { get; set; }
        [DataMember]
        public string CollateralEndDate { get; set; }
        [DataMember]
        public string InventoryStartDate { get; set; }
        [DataMember]
        public string InventoryEndDate { get; set; }
        [DataMember]
        public int DisplayContestId { get; set; }
    }

    [DataContract]
    public class RetailerContestEntity
    {
        /// <summary>
        /// No constructor initializes either list, so both stay null until assigned.
        /// </summary>
        [DataMember]
        public List<RetailerDisplayContestEntity> RetailerDisplayContest { get; set; }
        [DataMember]
        public List<DisplayContestRatingSection> RatingSection { get; set; }
    }

    [DataContract]
    public class DisplayContestRatingSection
    {
        [DataMember]
        public string Rating { get; set; }
        [DataMember]
        public int Value { get; set; }
        [DataMember]
        public string msg { get; set; }
    }
}
