/*
 * Submission shapes: a retailer id, a mobile number and a list of question-id and answer pairs,
 * answered by a message, the available points, and points and a score that may be null.
 */
using System;
using System.Collections.Generic;

namespace RalteVio.Entities.ServiceEntities
{
    public class QuizAnswers
    {
        public int QuestionID { get; set; }
        public string Answer { get; set; }
    }

    public class QuizQuestionAnswers
    {
        public string RetailerId { get; set; }
        /// <summary>
        /// Same type as string, named through using System.
        /// </summary>
        public String Mobile { get; set; }
        public List<QuizAnswers> QuizAnswers { get; set; }
    }

    public class QuizResponse
    {
        public string Message { get; set; }
        public string PointsAvailable { get; set; }
        public int? PBPoints { get; set; }
        public int? Score { get; set; }
    }
}
