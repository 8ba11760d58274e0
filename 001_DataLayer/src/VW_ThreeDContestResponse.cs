/*
 * Holds one retailer's answers for a ContestRound and ProgramId, along with a photo URL,
 * coordinates and a Liquidation figure.
 */
using System;

namespace DataLayer
{
    public class VW_ThreeDContestResponse
    {
        public int RecordID { get; set; }
        public string RetailerID { get; set; }
        public string UserID { get; set; }
        public Nullable<int> ContestRound { get; set; }
        /// <summary>
        /// AnsQ0 is a nullable decimal while AnsQ1 through AnsQ5 are nullable ints, so only the
        /// first answer can hold fractions.
        /// </summary>
        public Nullable<decimal> AnsQ0 { get; set; }
        public Nullable<int> AnsQ1 { get; set; }
        public Nullable<int> AnsQ2 { get; set; }
        public Nullable<int> AnsQ3 { get; set; }
        public Nullable<int> AnsQ4 { get; set; }
        public Nullable<int> AnsQ5 { get; set; }
        public string image_URL { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public string Lat { get; set; }
        public string Long { get; set; }
        public Nullable<decimal> Liquidation { get; set; }
        public Nullable<int> ProgramId { get; set; }
    }
}
