/*
 * Data contract for a product bar chart: a list of rows, each giving a product's target and
 * achieved quantities with a unit, plus one object naming the colors for the achieved and target
 * bars.
 */
using System.Collections.Generic;

using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class CPBusinessBarChartEntity
    {
        /// <summary>
        /// Gives a new instance an empty row list and a color object ready to fill; deserialization
        /// does not run this constructor.
        /// </summary>
        public CPBusinessBarChartEntity()
        {
            this.cPBusinessBarChartDataEntity = new List<CPBusinessBarChartDataEntity>();
            this.cPBusinessBarChartColorEntity = new CPBusinessBarChartColorEntity();
        }
        [DataMember]
        public List<CPBusinessBarChartDataEntity> cPBusinessBarChartDataEntity { get; set; }
        [DataMember]
        public CPBusinessBarChartColorEntity cPBusinessBarChartColorEntity { get; set; }
    }

    [DataContract]
    public class CPBusinessBarChartDataEntity
    {
        [DataMember]
        public string ProductName { get; set; }
        [DataMember]
        public double? TargetQuantity { get; set; }
        [DataMember]
        public double? AchievedQuantity { get; set; }
        [DataMember]
        public string Unit { get; set; }
    }

    [DataContract]
    public class CPBusinessBarChartColorEntity
    {
        [DataMember]
        public string AchievedColor { get; set; }
        [DataMember]
        public string TargetColor { get; set; }
    }
}
