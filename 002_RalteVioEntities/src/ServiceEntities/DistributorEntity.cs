/*
 * Data contracts for a distributor's master record, with identity, contact, location, licence and
 * verification details, and for a short code and name pair used to list distributors.
 */
using System.Runtime.Serialization;
 
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class DistributorEntity
    {
        [DataMember]
        public string Distributor_id { get; set; }

        [DataMember]
        public string OwnerName { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string NameType { get; set; }

        [DataMember]
        public string Address1 { get; set; }

        [DataMember]
        public string Address2 { get; set; }

        [DataMember]
        public string State { get; set; }

        [DataMember]
        public string MobileNO { get; set; }

        [DataMember]
        public string Phone2 { get; set; }

        [DataMember]
        public string bp_pareto_flag { get; set; }

        /// <summary>
        /// bp_lati and bp_long are strings, so any numeric use must parse them first.
        /// </summary>
        [DataMember]
        public string bp_lati { get; set; }

        [DataMember]
        public string bp_long { get; set; }

        /// <summary>
        /// A plain bool, so a record whose status was never set reads false.
        /// </summary>
        [DataMember]
        public bool Status { get; set; }

        [DataMember]
        public string ImageUrl { get; set; }

        [DataMember]
        public string DOB { get; set; }

        [DataMember]
        public string SuperDistributor { get; set; }

        [DataMember]
        public string PesticideLicense { get; set; }

        [DataMember]
        public decimal ValidationID { get; set; }

        /// <summary>
        /// Kept as text, so no format is checked here.
        /// </summary>
        [DataMember]
        public string VarifiedTill { get; set; }

        [DataMember]
        public string TerritoryCode { get; set; }

    }


    [DataContract]
    public class DistributorList
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Name { get; set; }

    }
    
}
