/*
 * Summary of one retailer's ownership type, firm and personal names, phones, shop address, state,
 * category, contributor tag, enrollment date and location, shaped for data-contract serialization.
 */
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerDetails
    {
        [DataMember]
        public string OwnerShipType { get; set; }
        [DataMember]
        public string Retailer_id { get; set; }
        [DataMember]
        public string Firm_Name { get; set; }
        [DataMember]
        public string First_Name { get; set; }
        [DataMember]
        public string Last_Name { get; set; }             
        /// <summary>
        /// Primary_Mobile and Telephone are separate members, and either may be null since nothing
        /// here requires them.
        /// </summary>
        [DataMember]
        public string Primary_Mobile { get; set; }
        [DataMember]
        public string Telephone { get; set; }
        [DataMember]
        public string Shop_Address1 { get; set; }
        [DataMember]
        public string Shop_Address2 { get; set; }        
        [DataMember]
        public string State { get; set; }
        [DataMember]
        public string Category { get; set; }

        [DataMember]
        public string ContributorTag { get; set; }

        /// <summary>
        /// EnrollDate, Latitude and Longitude are strings; date or numeric use needs parsing, which
        /// can fail on malformed text.
        /// </summary>
        [DataMember]
        public string EnrollDate { get; set; }

        [DataMember]
        public string Latitude { get; set; }

        [DataMember]
        public string Longitude { get; set; }
         
        
    }
}
