/*
 * Carries one competitor record as a data contract: a retailer, a brand and its revenue, product
 * and company names, context, channel, mode, an app key and the names of who created and changed
 * it.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CompetitorEntity
    {
        [DataMember]
        public string RetailerId { get; set; }

        [DataMember]
        public string CID { get; set; }

        [DataMember]
        public string Brand_Id { get; set; }

        /// <summary>
        /// Nullable, so a missing revenue is sent as null rather than as 0.
        /// </summary>
        [DataMember]
        public double? Brand_Rev { get; set; }

        [DataMember]
        public string Context { get; set; }

        [DataMember]
        public string Channel { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public decimal AutoID { get; set; }

        [DataMember]
        public string CompanyName { get; set; }

        [DataMember]
        public string Mode { get; set; }

        [DataMember]
        public string AppKey { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }

    }
}
