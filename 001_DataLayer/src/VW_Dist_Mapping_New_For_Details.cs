/*
 * Holds one mapping detail row: a required Emp_ID, bp_id, a YEA value, four Verifier_L levels,
 * each with its verified_till string, an optional Validation_ID, an int CreationDate and tcode.
 * Each level is a separate pair of properties with nothing here tying a verifier to its date.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Dist_Mapping_New_For_Details
    {
        public int Emp_ID { get; set; }
        public string bp_id { get; set; }
        public Nullable<int> YEA { get; set; }
        public string Verifier_L1 { get; set; }
        public string Verifier_L2 { get; set; }
        public string Verifier_L3 { get; set; }
        public string Verifier_L4 { get; set; }
        /// <summary>
        /// verified_till through verified_till4 are strings, so ordering them compares text rather
        /// than time.
        /// </summary>
        public string verified_till { get; set; }
        public string verified_till2 { get; set; }
        public string verified_till3 { get; set; }
        public string verified_till4 { get; set; }
        public Nullable<decimal> Validation_ID { get; set; }
        public Nullable<int> CreationDate { get; set; }
        public string tcode { get; set; }
    }
}
