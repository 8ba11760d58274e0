/*
 * Dashboard payload: a list of per-product rows, each holding a product name and two decimal
 * figures, RC and NAV.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class SalesDashboardEntity
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public decimal RC { get; set; }

        [DataMember]
        public decimal NAV { get; set; }
    }

    [DataContract]
    public class SalesDashboardData
    {
        /// <summary>
        /// Starts null until assigned, so consumers must handle a missing list.
        /// </summary>
        [DataMember]
        public List<SalesDashboardEntity> ProductList { get; set; }
    }
}
