/*
 * Pairs a FieldName with a GroupID Guid, which may be null.
 */
using System;

namespace DataLayer
{
    public partial class USP_CheckRetailerProfileUpdate_Result
    {
        public string FieldName { get; set; }
        public Nullable<System.Guid> GroupID { get; set; }
    }
}
