/*
 * Data contracts for a user's dashboard: a list of yearly ETQR figures, sales and leaderboard
 * entries as type, value and unit triples, growth entries that add a year, a month and a
 * comparison name, and visit details.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
 

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class UserDashboardComponents
    {
        [DataMember]
        public string DB_Component_Type { get; set; }

        /// <summary>
        /// A double, unlike the decimal money fields elsewhere in these contracts; Unit says how to
        /// read it.
        /// </summary>
        [DataMember]
        public double Value { get; set; }

       [DataMember]
        public string Unit { get; set; }
    }

     [DataContract]
    public class UserDashboard
    {
        [DataMember]
        public List<ETQRYear> _ETQRList { get; set; }


        [DataMember]
        public List<UserDashboardComponents> _Sales { get; set; }

        [DataMember]
        public List<UserDashboardComponentsGrowth> _Growth { get; set; }

        [DataMember]
        public List<UserDashboardComponents> _Leaderboard { get; set; }

        [DataMember]
        public UserDashVisitDetails _visitDetails { get; set; }
       
    }

     [DataContract]
     public class UserDashboardComponentsGrowth
     {
         [DataMember]
         public string DB_Component_Type { get; set; }

         [DataMember]
         public double Value { get; set; }

         [DataMember]
         public string Unit { get; set; }

         /// <summary>
         /// Year and Month are strings here, so no range is enforced.
         /// </summary>
         [DataMember]
         public string Year { get; set; }
         [DataMember]
         public string Month { get; set; }
         [DataMember]
         public string GrowthCompareName { get; set; }
     }
}
