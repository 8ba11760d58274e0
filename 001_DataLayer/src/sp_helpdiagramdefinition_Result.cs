/*
 * A row with a nullable version number and a raw byte array definition.
 */
using System;

namespace DataLayer
{
    public partial class sp_helpdiagramdefinition_Result
    {
        public Nullable<int> version { get; set; }
        public byte[] definition { get; set; }
    }
}
