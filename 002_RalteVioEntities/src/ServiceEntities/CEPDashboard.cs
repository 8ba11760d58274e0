/*
 * Data contract for a dashboard with two series: CEP entries with whole-number values and TFP
 * entries with decimal values, each item having a title and an index.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CEPDashboard
    {
        /// <summary>
        /// Starting both lists empty lets callers add items at once; data contract deserialization
        /// skips constructors, so a payload missing either key leaves that list null.
        /// </summary>
        public CEPDashboard()
        {
            this.CEP = new List<CEPDashboardEntity>();
            this.TFP = new List<CEPDashboardProductEntity>();
        }
        [DataMember]
        public List<CEPDashboardEntity> CEP { get; set; }
        [DataMember]
        public List<CEPDashboardProductEntity> TFP { get; set; }
    }

    [DataContract]
    public class CEPDashboardEntity
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public int? Value { get; set; }
        [DataMember]
        public int? Index { get; set; }
    }

    [DataContract]
    public class CEPDashboardProductEntity
    {
        [DataMember]
        public string Title { get; set; }
        [DataMember]
        public decimal? Value { get; set; }
        [DataMember]
        public int? Index { get; set; }
    }
}
