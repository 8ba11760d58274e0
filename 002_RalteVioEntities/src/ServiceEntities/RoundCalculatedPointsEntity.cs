/*
 * Points result for one round of a program, with the round's id, name, evaluation status and date
 * range.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RoundCalculatedPointsEntity
    {
        /// <summary>
        /// RoundPoints and both dates are strings; summing points or comparing dates requires
        /// parsing each value.
        /// </summary>
        [DataMember]
        public string RoundPoints { get; set; }

        [DataMember]
        public string EvaluationStatus { get; set; }

        [DataMember]
        public int RoundID { get; set; }

        [DataMember]
        public string RountName { get; set; }

        [DataMember]
        public string StartDate { get; set; }

        [DataMember]
        public string EndDate { get; set; }

        [DataMember]
        public int ProgramId { get; set; }

    }
}
