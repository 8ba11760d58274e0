/*
 * Holds one round's name and its optional start and end dates, and nothing checks that StartDate
 * comes before EndDate.
 */
using System;

namespace DataLayer
{
    public class VW_ThreeD_ContestRoundMaster
    {
        public int Round_ID { get; set; }
        public string Round_Name { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<int> ProgramId { get; set; }
        public int RecordID { get; set; }
    }
}
