/*
 * One named setting for one user, with up to three string values; nothing here fixes which value
 * slots a given setting uses.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ProfileSettingEntity
    {

        [DataMember]
        public int User_Id { get; set; }

        [DataMember]
        public int Setting_Id { get; set; }

        [DataMember]
        public string Setting_Name { get; set; }

        [DataMember]
        public string Setting_Value_1 { get; set; }

        [DataMember]
        public string Setting_Value_2 { get; set; }

        [DataMember]
        public string Setting_Value_3 { get; set; }
    }
}
