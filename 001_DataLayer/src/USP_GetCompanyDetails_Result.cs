/*
 * Holds one competitor entry: an integer id, its name text and a nullable status flag.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetCompanyDetails_Result
    {
        public int ID { get; set; }
        public string Competitor { get; set; }
        public Nullable<bool> Recordstatus { get; set; }
    }
}
