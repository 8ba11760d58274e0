/*
 * Plain class of four strings, custId, mobileNo, deviceId and authenticationToken, with no
 * serialization attributes.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class ValidUserEntity
    {
        public string custId { get; set; }
        public string mobileNo { get; set; }
        public string deviceId { get; set; }
        public string authenticationToken { get; set; }
    }

}
