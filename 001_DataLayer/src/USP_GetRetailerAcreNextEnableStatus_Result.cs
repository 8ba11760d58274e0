/*
 * Holds a nullable status flag and an accompanying URL string.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerAcreNextEnableStatus_Result
    {
        public Nullable<bool> Status { get; set; }
        public string URL { get; set; }
    }
}
