/*
 * Leaderboard data contracts. LBEntity is one ranked row, EntityLeaderBoard wraps a list of rows,
 * and LBNAVvsPODetailDetail holds two such boards side by side, under NAVvsPO and RCvsNav.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// Marked both [Serializable] and [DataContract]; the data contract serializer follows the
    /// [DataMember] properties, and because no Name is given, each wire name keeps its leading
    /// underscore, for example _lb_Id.
    /// </summary>
    [Serializable]
    [DataContract]
    public class LBEntity
    {
        [DataMember]
        public string _lb_Id { get; set; }

        [DataMember]
        public Int64? _User_ID { get; set; }

        [DataMember]
        public double _lb_nav { get; set; }

        [DataMember]
        public double _lb_val { get; set; }

        [DataMember]
        public decimal? _lb_tgt { get; set; }

        [DataMember]
        public double _lb_val_valid { get; set; }

        [DataMember]
        public string _emp_name { get; set; }

        [DataMember]
        public int _Rank { get; set; }

        [DataMember]
        public Int64? Rank_NAV_RC { get; set; }

        [DataMember]
        public Int64? Rank_PO_NAV { get; set; }

        [DataMember]
        public string Achievement { get; set; }
    }
    [DataContract]
    public class LBNAVvsPODetailDetail
    {
        [DataMember]
        public EntityLeaderBoard NAVvsPO { get; set; }

        [DataMember]
        public EntityLeaderBoard RCvsNav { get; set; }
    }

    [DataContract]
    public class EntityLeaderBoard
    {
        [DataMember]
        public List<LBEntity> LeaderBoardDetail { get; set; }
    }
}
