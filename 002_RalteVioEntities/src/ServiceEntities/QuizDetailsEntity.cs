/*
 * Data contracts for quizzes. QuizAuthenticate describes a quiz with its name, description, expiry
 * text and attempt count. QuizDetails describes one question with its text, type, options, answer,
 * image link and per-option values. Non-nullable ints such as Attempt, QuestionID and QuizID
 * deserialize as 0 when their key is absent, while the int? members stay null.
 */
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class QuizAuthenticate
    {
        [DataMember]
        public int? QuizId { get; set; }
        [DataMember]
        public string QuizName { get; set; }
        [DataMember]
        public string Description { get; set; }
        [DataMember]
        public string Expiry { get; set; }
        [DataMember]
        public int Attempt { get; set; }
    }

    [DataContract]
    public class QuizDetails
    {
        [DataMember]
        public string QuizName { get; set; }
        [DataMember]
        public int QuestionID { get; set; }
        [DataMember]
        public int QuizID { get; set; }
        [DataMember]
        public string QuestionText { get; set; }
        [DataMember]
        public string QuestionType { get; set; }
        /// <summary>
        /// Points and score are text here, whereas QuizResponse carries PBPoints and Score as int?.
        /// </summary>
        [DataMember]
        public string PBPoints { get; set; }
        [DataMember]
        public string Score { get; set; }
        [DataMember]
        public string Answer { get; set; }
        [DataMember]
        public string Option1 { get; set; }
        [DataMember]
        public string Option2 { get; set; }
        [DataMember]
        public string Option3 { get; set; }
        [DataMember]
        public string Option4 { get; set; }
        [DataMember]
        public string imgUrl { get; set; }
        [DataMember]
        public int? OptPecA { get; set; }
        [DataMember]
        public int? OptPecB { get; set; }
        [DataMember]
        public int? OptPecC { get; set; }
        [DataMember]
        public string Answered { get; set; }
        [DataMember]
        public int NoOfTextBox { get; set; }

        /// <summary>
        /// DC1 to DC5 are five separate string members, serialized under these exact names.
        /// </summary>
        [DataMember]
        public string DC1 { get; set; }
        [DataMember]
        public string DC2 { get; set; }
        [DataMember]
        public string DC3 { get; set; }
        [DataMember]
        public string DC4 { get; set; }
        [DataMember]
        public string DC5 { get; set; }
        /// <summary>
        /// A plain string; no set of allowed values is enforced here.
        /// </summary>
        [DataMember]
        public string ResponseType { get; set; }
    }
}
