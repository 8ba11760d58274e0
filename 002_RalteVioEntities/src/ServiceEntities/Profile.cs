/*
 * Profile contracts. PersonalProfileEntity wraps the PersonalProfileDetails of one user,
 * ChangePassword carries a user id with the old and new password, and PinCodeDetails carries a
 * single pin code.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class PersonalProfileEntity
    {
        [DataMember]
        public PersonalProfileDetails ProfileDetails { get; set; }
    }

    [DataContract]
    public class PersonalProfileDetails
    {
        /// <summary>
        /// Numeric id; an unset value serializes as 0.
        /// </summary>
        [DataMember]
        public Int64 User_ID { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Mobile_no { get; set; }

        [DataMember]
        public string Emailid { get; set; }

        [DataMember]
        public string ProfilePhoto { get; set; }

        [DataMember]
        public string DOB { get; set; }

        [DataMember]
        public string OldPassword { get; set; }

        [DataMember]
        public string ModifiedBy { get; set; }
    }

    [DataContract]
    public class ChangePassword
    {
        [DataMember]
        public Int64 User_Id { get; set; }

        [DataMember]
        public string OldPassword { get; set; }

        [DataMember]
        public string NewPassword { get; set; }
    }
    [DataContract]
    public class PinCodeDetails
    {
        /// <summary>
        /// Held as a string, so the code keeps its exact text, for example leading zeros, unlike
        /// the Int64 Pinode in getPinCodeEntitiy.
        /// </summary>
        [DataMember]
        public string PinCode { get; set; }
    }
}
