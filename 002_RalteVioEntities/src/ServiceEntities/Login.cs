/*
 * Login contracts: LoginDetail carries the credentials sent to sign in, and LoginUserDetails
 * records the user id together with device, app version, OS, location and contact text, all as
 * strings.
 */
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class LoginDetail
    {
        [DataMember]
        public string UserName { get; set; }

        [DataMember]
        public string Password { get; set; }
    }

    [DataContract]
    public class LoginUserDetails
    {
        [DataMember]
        public string UserName { get; set; }

        /// <summary>
        /// A string here, while several other contracts in this namespace carry the user id as
        /// Int64.
        /// </summary>
        [DataMember]
        public string UserId { get; set; }

        [DataMember]
        public string ImeiNumber { get; set; }

        [DataMember]
        public string AppVersion { get; set; }

        [DataMember]
        public string OsVersion { get; set; }

        [DataMember]
        public string DeviceModel { get; set; }

        [DataMember]
        public string UserLocation { get; set; }

        [DataMember]
        public string ContactDetail { get; set; }
    }
}
