/*
 * Row shape for a retailer's contributor type in a given year, with audit dates, status and
 * counter tag update details.
 */
using System;

namespace DataLayer
{
    public class VW_upld_RetailerContributorType
    {
        public long Record_ID { get; set; }
        public string Retailer_ID { get; set; }
        /// <summary>
        /// Year is a required int, while the date fields may be null.
        /// </summary>
        public int Year { get; set; }
        public string Contributor_Type { get; set; }
        public Nullable<System.DateTime> CreatedDate { get; set; }
        public Nullable<System.DateTime> ModifiedDate { get; set; }
        public Nullable<bool> Status { get; set; }
        public Nullable<System.DateTime> CounterTagUpdatedDate { get; set; }
        public string CounterTagUpdatedThrough { get; set; }
    }
}
