/*
 * Links a bp_id to an optional long User_ID, with a text verified_till and an optional decimal
 * Validation_ID.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Dist_Mapping
    {
        public Nullable<long> User_ID { get; set; }
        public string bp_id { get; set; }
        public string verified_till { get; set; }
        public Nullable<decimal> Validation_ID { get; set; }
    }
}
