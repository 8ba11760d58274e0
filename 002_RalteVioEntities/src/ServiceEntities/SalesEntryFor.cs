/*
 * Data contract whose only serialized member is the string SaleEntryFor.
 */
using System.Web;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class SalesEntryFor
    {
        [DataMember]
        public string SaleEntryFor { get; set; }
    }
}
