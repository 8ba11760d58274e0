/*
 * Data contract tying a retailer id to a latitude and a longitude, kept as strings, so no parsing
 * or range check happens here.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class TagLocationOfRetailer
    {
        [DataMember]
        public string RetailerId { get; set; }
        [DataMember]
        public string Latitude { get; set; }
        [DataMember]
        public string Longitude { get; set; }
        
    }
}
