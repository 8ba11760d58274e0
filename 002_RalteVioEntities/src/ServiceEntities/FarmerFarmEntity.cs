/*
 * Data contract pairing a retailer id with a list of farmer details.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class FarmerEntity
    {
        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public System.Collections.Generic.List<FarmerDetails> FarmerDetails { get; set; }
    }

    /// <summary>
    /// Without DataContract, data contract serializers include all of its public read/write
    /// properties.
    /// </summary>
    public class FarmerDetails
    {
        public string FarmerMobile { get; set; }
        public string FarmerName { get; set; }
        public string Pincode { get; set; }
        public string State { get; set; }
    }
}
