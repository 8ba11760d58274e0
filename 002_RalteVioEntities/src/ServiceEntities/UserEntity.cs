/*
 * Data contract for a user's names, email, mobile number, numeric user id, a bool status and two
 * further ids. Each is serialized under the camelCase name set in its DataMember.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class UserEntity
    {

        [DataMember(Name = "firstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        [DataMember(Name = "emailAddress")]
        public string EmailAddress { get; set; }

        [DataMember(Name = "name")]
        public string Name { get; set; }

        [DataMember(Name = "mobileNumber")]
        public string MobileNumber { get; set; }

        [DataMember(Name = "userId")]
        public long UserId { get; set; }

        /// <summary>
        /// Serialized as userstatus, all lowercase; since names are matched by case, data sending
        /// userStatus would leave this false.
        /// </summary>
        [DataMember(Name = "userstatus")]
        public bool UserStatus { get; set; }

        [DataMember(Name = "navId")]
        public string NavID { get; set; }

        [DataMember(Name = "loginId")]
        public string LoginID { get; set; }

    }
}
