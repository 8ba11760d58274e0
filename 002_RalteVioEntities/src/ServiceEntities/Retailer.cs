/*
 * Describes retailers for service responses: RetailerEntity holds one retailer's owner and firm
 * names, loyalty data, address, phones, category, activity dates, classification, coordinates and
 * data-entry markers, and Retailer wraps a list of them. Nearly every value, dates and coordinates
 * included, is a string; only the user id, status, contest flag and program id are typed.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq.Expressions;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerEntity
    {
        /// <summary>
        /// Nullable, so a retailer without a linked user serializes as nil; with no Name set, the
        /// property name, leading underscore included, is the serialized element name, so renaming
        /// it changes the wire format.
        /// </summary>
        [DataMember]
        public Nullable<long> _User_Id { get; set; }
        [DataMember]
        public string _bp_id { get; set; }
        [DataMember]
        public string _bp_owner_name { get; set; }
        [DataMember]
        public string _bp_name { get; set; }
        [DataMember]
        public string _bp_name_type { get; set; }
        [DataMember]
        public string _bp_loyalty_id { get; set; }
        [DataMember]
        public string _bp_loyalty_card_type { get; set; }
        [DataMember]
        public string _bp_add1 { get; set; }
        [DataMember]
        public string _bp_add2 { get; set; }
        [DataMember]
        public string _bp_state { get; set; }
        [DataMember]
        public string _bp_rmn { get; set; }
        [DataMember]
        public string _bp_phone2 { get; set; }
        [DataMember]
        public string _bp_cat { get; set; }
        [DataMember]
        public string _bp_pareto_flag { get; set; }
        /// <summary>
        /// The four date members are text; ordering or comparing them needs parsing first.
        /// </summary>
        [DataMember]
        public string _bp_enroll_dt { get; set; }
        [DataMember]
        public string _bp_lasttrans_dt { get; set; }
        [DataMember]
        public string _bp_qual_dt { get; set; }
        [DataMember]
        public string _bp_lastredeem_dt { get; set; }
        [DataMember]
        public string _bp_Revenue_Classification { get; set; }
        [DataMember]
        public string _bp_lati { get; set; }
        [DataMember]
        public string _bp_long { get; set; }
        /// <summary>
        /// Plain int: an incoming record that lacks this member deserializes with status 0,
        /// indistinguishable from an explicit 0.
        /// </summary>
        [DataMember]
        public int _bp_status { get; set; }
        [DataMember]
        public string _bp_data_entry_till { get; set; }
        [DataMember]
        public string _bp_data_verified_till { get; set; }

        [DataMember]
        public string ImageURl { get; set; }



        /// <summary>
        /// Defaults to false when the member is absent.
        /// </summary>
        [DataMember]
        public bool ThreeDContest { get; set; }


        [DataMember]
        public int ProgramId { get; set; }
    }

    [DataContract]
    public class Retailer
    {
        /// <summary>
        /// Starts null until a caller assigns it, so consumers iterating RetailerList must handle a
        /// missing list.
        /// </summary>
        [DataMember]
        public List<RetailerEntity> RetailerList { get; set; }
    }
}
