/*
 * Holds one quiz entry: a nullable id, name, description, an expiry kept as text and a required
 * attempt count.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetQuizAuthenticate_Result
    {
        public Nullable<int> QuizId { get; set; }
        public string QuizName { get; set; }
        public string Description { get; set; }
        public string Expiry { get; set; }
        public int Attempt { get; set; }
    }
}
