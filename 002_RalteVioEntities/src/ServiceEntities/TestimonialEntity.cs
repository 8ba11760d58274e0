/*
 * Data contract pairing a retailer id with image content held as a Stream rather than a byte
 * array.
 */
using System.Runtime.Serialization;
using System.IO;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class TestimonialEntity
    {
        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public Stream Image { get; set; }
    }
}
