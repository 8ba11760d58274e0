namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// Entity to contain distributor data.
    /// </summary>
    public class DistributorEntity
    {
        /// <summary>
        /// Distributor Id
        /// </summary>
        public string Distributor_id { get; set; }

        /// <summary>
        /// Distributor Name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type of Distributor
        /// </summary>
        public string NameType { get; set; }

        /// <summary>
        /// Name of the distruburoship owner.
        /// </summary>
        public string OwnerName { get; set; }

        /// <summary>
        /// Mobile number of Distributor.
        /// </summary>
        public string MobileNO { get; set; }

        /// <summary>
        /// Altenative contact number of Distributor.
        /// </summary>
        public string Phone2 { get; set; }

        /// <summary>
        /// Address 1 for Distributor.
        /// </summary>
        public string Address1 { get; set; }

        /// <summary>
        /// Address 2 for Distributor.
        /// </summary>
        public string Address2 { get; set; }

        /// <summary>
        /// State where Distributor is located.
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// Distributor's status.
        /// </summary>
        public string Status { get; set; }

        /// <summary>
        /// Site-relative URL of the first DistributorProfile collateral, or an empty string when
        /// the distributor has none.
        /// </summary>
        public string ImageUrl { get; set; }
        /// <summary>
        /// Filled from verified_till; the spelling is kept as it is.
        /// </summary>
        public string VarifiedTill { get; set; }
        public string ValidationID { get; set; }
        public string bp_pareto_flag { get; set; }
        /// <summary>
        /// Filled by GetDistributor and GetDistributorListSearch; left null by the paged
        /// GetDistributorList.
        /// </summary>
        public string TerritoryCode { get; set; }
    }
}
