/*
 * Holds one quiz question row. It stores quiz name and id, question id, text and type, points and
 * score as text, the correct answer id, five option texts, three nullable option integers, an
 * answered marker, the option count, five DC text columns and a response type.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetQuizDetails_Result
    {
        public string QuizName { get; set; }
        public int QuestionID { get; set; }
        public Nullable<int> QuizID { get; set; }
        public string QuestionText { get; set; }
        public string QuestionType { get; set; }
        public string PBPoints { get; set; }
        public string Score { get; set; }
        public string CorrectAnswerID { get; set; }
        public string OptA { get; set; }
        public string OptB { get; set; }
        public string OptC { get; set; }
        public string OptD { get; set; }
        public string OptE { get; set; }
        public Nullable<int> OptPecA { get; set; }
        public Nullable<int> OptPecB { get; set; }
        public Nullable<int> OptPecC { get; set; }
        public string Answered { get; set; }
        /// <summary>
        /// NoOfOptions is a required int, unlike the option texts, any of which may be null.
        /// </summary>
        public int NoOfOptions { get; set; }
        public string DC1 { get; set; }
        public string DC2 { get; set; }
        public string DC3 { get; set; }
        public string DC4 { get; set; }
        public string DC5 { get; set; }
        public string ResponseType { get; set; }
    }
}
