/*
 * Wraps two lists for a sales-entry response, the entry detail rows and the top products, both
 * null until assigned.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class SalesEntryEntity
    {
        [DataMember]
        public List<SalesEntryDetailEntity> SalesEntryList { get; set; }

        [DataMember]
        public List<SalesEntryProductList> TopThreeProduct { get; set; }
    }
}
