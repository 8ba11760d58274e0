// PreDistRequest.cs

using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class PreDistRequest
    {
        /// <summary>
        /// Explicit Name values fix the serialized names, so renaming these properties leaves the
        /// wire format unchanged.
        /// </summary>
        [DataMember(Name = "RetailerId")]
        public string RetailerId { get; set; }

        [DataMember(Name = "DistCode")]
        public string DistCode { get; set; }
        /// <summary>
        /// Reads 0 when the data omits it.
        /// </summary>
        [DataMember(Name = "DistType")]
        public int DistType { get; set; }
    }

}
