/*
 * Tags a retailer with a contributor type and counter type for a given year, alongside the
 * retailer's name, mobile, district and distributor name and code. Every member is a string, Year
 * included, so numeric year comparisons need parsing.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerContributorTag
    {
        [DataMember]
        public string RetailerId { get; set; }


        [DataMember]
        public string FirstName { get; set; }


        [DataMember]
        public string MobileNo { get; set; }


        [DataMember]
        public string DistributorName { get; set; }


        [DataMember]
        public string DistributorCode { get; set; }

         
        [DataMember]
        public string District { get; set; }


        [DataMember]
        public string ContributorType { get; set; }


        [DataMember]
        public string CounterType { get; set; }

         
        [DataMember]
        public string Year { get; set; }
    }
}
