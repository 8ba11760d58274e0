/*
 * Holds one question with its name, ScreenOrder and ProgramId; Weightage is a string, so any
 * numeric use needs parsing.
 */
using System;

namespace DataLayer
{
    public class VW_ThreeDContestQuestionMaster
    {
        public int RecordID { get; set; }
        public Nullable<int> QuestionID { get; set; }
        public string QuestionName { get; set; }
        public Nullable<int> ScreenOrder { get; set; }
        public string Weightage { get; set; }
        public Nullable<int> ProgramId { get; set; }
    }
}
