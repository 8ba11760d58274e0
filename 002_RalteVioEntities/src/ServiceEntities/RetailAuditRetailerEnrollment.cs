/*
 * Data contract for a retailer enrollment: firm name, first and last name, primary mobile, PIN
 * code, enrollment source and enrolled-by, all strings.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailAuditRetailerEnrollment
    {
        /// <summary>
        /// Each Name repeats its property name, which pins the wire key so that renaming a property
        /// does not change the payload.
        /// </summary>
        [DataMember(Name = "Firm_Name")]
        public string Firm_Name { get; set; }
        [DataMember(Name = "First_Name")]
        public string First_Name { get; set; }
        [DataMember(Name = "Last_Name")]
        public string Last_Name { get; set; }
        [DataMember(Name = "Primary_Mobile")]
        public string Primary_Mobile { get; set; }
        [DataMember(Name = "PINCode")]
        public string PINCode { get; set; }
        [DataMember(Name = "EnrollmentSource")]
        public string EnrollmentSource { get; set; }
        [DataMember(Name = "EnrolledBy")]
        public string EnrolledBy { get; set; }
    }
}
