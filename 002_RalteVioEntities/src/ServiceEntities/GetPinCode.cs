/*
 * Defines the serializable shape of a pin code lookup result: getPinCode carries a list of
 * getPinCodeEntitiy rows, each pairing a numeric code with its mandal, area, district and state
 * names.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class getPinCodeEntitiy
    {
        [DataMember]
        public Int64 Pinode { get; set; }
        [DataMember]
        public string mandal { get; set; }
        [DataMember]
        public string Area { get; set; }
        [DataMember]
        public string District { get; set; }
        [DataMember]
        public string State { get; set; }
    }

    [DataContract]
    public class getPinCode
    {
        /// <summary>
        /// Starts as null, so GetPinCodeList returns null until a list is assigned, and is
        /// serialized as null in that state.
        /// </summary>
        List<getPinCodeEntitiy> _settings = null;
        [DataMember]
        public List<getPinCodeEntitiy> GetPinCodeList
        {
            get { return _settings; }
            set { _settings = value; }
        }
    }
}
