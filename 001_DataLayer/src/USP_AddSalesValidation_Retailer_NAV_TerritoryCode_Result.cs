/*
 * One result row of the named procedure: a nullable status and a message.
 */
using System;

namespace DataLayer
{
    public partial class USP_AddSalesValidation_Retailer_NAV_TerritoryCode_Result
    {
        public Nullable<int> status { get; set; }
        public string message { get; set; }
    }
}
