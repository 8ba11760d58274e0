/*
 * Pairs one SubTerritoryCode with a ProgramId and a nullable RecordStatus flag.
 */
using System;

namespace DataLayer
{
    public class VW_ThreeDContestSubTerrititory
    {
        public int RecordID { get; set; }
        public string SubTerritoryCode { get; set; }
        public Nullable<bool> RecordStatus { get; set; }
        public int ProgramId { get; set; }
    }
}
