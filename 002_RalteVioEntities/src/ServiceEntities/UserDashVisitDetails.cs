/*
 * Visit dashboard contracts. VisitType pairs actual and planned visit counts,
 * UserDashVisitDetails_pareto_flag holds one VisitType each for the daily, weekly and monthly
 * periods, and UserDashVisitDetails holds one such set for each of six segments.
 * UserDashVisitDashboard is a flat row form of the same data, with the segment, type, period and
 * count all as strings.
 */
using System;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class UserDashVisitDetails_pareto_flag
    {
        [DataMember]
        public VisitType Daily { get; set; }
        [DataMember]
        public VisitType Weekly { get; set; }
        [DataMember]
        public VisitType Monthly { get; set; }

    }

    [DataContract]
    public class UserDashVisitDetails
    {
        [DataMember]
        public UserDashVisitDetails_pareto_flag _T20 { get; set; }
        [DataMember]
        public UserDashVisitDetails_pareto_flag _B80 { get; set; }
        [DataMember]
        public UserDashVisitDetails_pareto_flag _Dist { get; set; }
        [DataMember]
        public UserDashVisitDetails_pareto_flag _NA { get; set; }

        [DataMember]
        public UserDashVisitDetails_pareto_flag _PureRet { get; set; }

        [DataMember]
        public UserDashVisitDetails_pareto_flag _all { get; set; }
    }

    [DataContract]
    public class UserDashVisitDashboard
    {
        [DataMember]
        public string _pareto_flag { get; set; }
        [DataMember]
        public string Type { get; set; }
        /// <summary>
        /// Inside this class the name VisitType refers to this string property, so using the
        /// VisitType class here would need a qualified name.
        /// </summary>
        [DataMember]
        public string VisitType { get; set; }
        [DataMember]
        public string VisitCount { get; set; }
    }
    [DataContract]
    public class VisitType
    {
        [DataMember]
        public int Actual { get; set; }
        [DataMember]
        public int Planned { get; set; }
    }
}
