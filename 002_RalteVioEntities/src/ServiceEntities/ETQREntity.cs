/*
 * Data contracts for sets of four counts in three levels: ETQRYear holds a year and an
 * ETQRbp_pareto_flag, which holds six ETQREntity groups, each with etqrd_enroll, etqrd_trans,
 * etqrd_qual and etqrd_redeem as ints.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class ETQRYear
    {
        [DataMember]
        public int etqrd_year { get; set; }
       
        [DataMember]
        public ETQRbp_pareto_flag _ETQRbp_pareto_flag { get; set; }
    }

    [DataContract]
    public class ETQREntity
    {
        [DataMember]
        public int etqrd_enroll { get; set; }

        [DataMember]
        public int etqrd_trans { get; set; }

        [DataMember]
        public int etqrd_qual { get; set; }

        [DataMember]
        public int etqrd_redeem { get; set; }
    }

    [DataContract]
    public class ETQRbp_pareto_flag
    {
        /// <summary>
        /// Each group is a separate reference and stays null unless the producer assigns it; the
        /// int counts inside default to 0.
        /// </summary>
        [DataMember]
        public ETQREntity _ETQRT20 { get; set; }
        
        [DataMember]
        public ETQREntity _ETQRB80 { get; set; }

        [DataMember]
        public ETQREntity _ETQRDist { get; set; }

        [DataMember]
        public ETQREntity _ETQRAll { get; set; }

        [DataMember]
        public ETQREntity _ETQRNA { get; set; }

        [DataMember]
        public ETQREntity _ETQRPR { get; set; }
    }
}
