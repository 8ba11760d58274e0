/*
 * Data contracts for the 3D contest: question definitions with weight and screen order, round
 * durations, stored responses, the insert request for a new response, and a status record
 * describing whether and how the contest is shown. Insert and response share the retailer, user,
 * round and six answers. The response adds a record id and creation time, while the insert adds
 * coordinates, a liquidation figure and a program id.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class QuestionThreeDContestEntity
    {
        [DataMember]
        public int RecordID { get; set; }

        [DataMember]
        public Nullable<int> QuestionID { get; set; }

        [DataMember]
        public string QuestionName { get; set; }

        /// <summary>
        /// Weightage is a string; using it in any score calculation means parsing it first.
        /// </summary>
        [DataMember]
        public string Weightage { get; set; }

        /// <summary>
        /// ScreenOrder is nullable, so sorting questions by it must decide where nil values go.
        /// </summary>
        [DataMember]
        public Nullable<int> ScreenOrder { get; set; }


        [DataMember]
        public Nullable<int> ProgramId { get; set; }
    }

    [DataContract]
    public class DurationThreeDContestEntity
    {
        [DataMember]
        public int Round_ID { get; set; }

        [DataMember]
        public string Round_Name { get; set; }

        /// <summary>
        /// Unlike most dates in this namespace these are DateTime values, nullable so either bound
        /// may be absent.
        /// </summary>
        [DataMember]
        public DateTime? StartDate { get; set; }

        [DataMember]
        public DateTime? EndDate { get; set; }


    }
    

    [DataContract]
    public class ResponseThreeDContestEntity
    {
        [DataMember]
        public int RecordID { get; set; }

        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public Nullable<int> ContestRound { get; set; }
        /// <summary>
        /// AnsQ0 is a nullable decimal while AnsQ1 to AnsQ5 are nullable ints, so only the first
        /// answer can hold a fractional value.
        /// </summary>
        [DataMember]
        public Nullable<decimal> AnsQ0 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ1 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ2 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ3 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ4 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ5 { get; set; }

        /// <summary>
        /// Serialized under exactly this name, lower-case prefix and underscore included.
        /// </summary>
        [DataMember]
        public string image_URL { get; set; }
        
        [DataMember]
        public Nullable<DateTime> CreatedOn { get; set; }

    }
    [DataContract]
    public class InsertThreeDContestEntity
    {
        [DataMember]
        public string RetailerID { get; set; }

        [DataMember]
        public string UserID { get; set; }

        [DataMember]
        public Nullable<int> ContestRound { get; set; }
        [DataMember]
        public Nullable<decimal> AnsQ0 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ1 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ2 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ3 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ4 { get; set; }
        [DataMember]
        public Nullable<int> AnsQ5 { get; set; }

        [DataMember]
        public string image_URL { get; set; }
        /// <summary>
        /// Lat and Long are strings, unlike the decimal Liquidation, so coordinates need parsing
        /// before numeric use.
        /// </summary>
        [DataMember]
        public string Lat { get; set; }

        [DataMember]
        public string Long { get; set; }

        [DataMember]
        public Nullable<decimal> Liquidation { get; set; }
        /// <summary>
        /// Non-nullable here, so a request missing ProgramId deserializes as 0, whereas
        /// QuestionThreeDContestEntity keeps it as nil.
        /// </summary>
        [DataMember]
        public int ProgramId { get; set; }

    }

    [DataContract]
    public class GetSIOThreeDContestEnableStatus
    {
        /// <summary>
        /// Status is a string, not a bool, so callers compare its text.
        /// </summary>
        [DataMember]
        public string Status { get; set; }
        [DataMember]
        public string ImageURl { get; set; }

        [DataMember]
        public string BannerImage { get; set; }
        [DataMember]
        public int ProgramId { get; set; }
        [DataMember]
        public string Title { get; set; }
        /// <summary>
        /// Round and collateral dates are strings here, while DurationThreeDContestEntity carries
        /// DateTime, so moving values between them needs formatting or parsing.
        /// </summary>
        [DataMember]
        public string RoundStartDate { get; set; }
        [DataMember]
        public string RoundEndDate { get; set; }
        [DataMember]
        public string CollateralDate { get; set; }
        [DataMember]
        public string IconImage { get; set; }
    }

}
