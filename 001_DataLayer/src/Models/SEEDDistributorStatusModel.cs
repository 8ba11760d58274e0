/*
 * Data contract carrying three distributor status strings, each serialized as a data member under
 * its property name.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace DataLayer.Models
{
    [DataContract]
    public class SEEDDistributorStatusModel
    {
        [DataMember]
        public String Dist_Status1 { get; set; }
        [DataMember]
        public String Dist_Status2 { get; set; }
        [DataMember]
        public String Dist_Status3 { get; set; }
    }
}
