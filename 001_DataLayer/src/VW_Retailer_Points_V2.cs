/*
 * Holds a retailer's points figures as plain auto-properties with no logic, so nothing here
 * computes BalancePoints from the earn and burn totals or checks that they agree.
 */
using System;

namespace DataLayer
{
    public class VW_Retailer_Points_V2
    {
        public string RetailerId { get; set; }
        /// <summary>
        /// BalanceTill and PointsExpiryDate are strings, not DateTime, so callers must parse them
        /// and handle text that is not a date.
        /// </summary>
        public string BalanceTill { get; set; }
        public Nullable<long> RaltevioPoints { get; set; }
        public Nullable<long> NetWorkPoints { get; set; }
        public Nullable<long> TotalEarnPoints { get; set; }
        public Nullable<long> TotalBurnPoints { get; set; }
        public Nullable<long> BalancePoints { get; set; }
        public decimal Points { get; set; }
        public string PointsExpiryDate { get; set; }
        public Nullable<decimal> Earn_Lanvolix_Seed { get; set; }
        public Nullable<decimal> redeemed_Network_partners { get; set; }
        public Nullable<decimal> TotalAvailableLanvolix { get; set; }
        public Nullable<decimal> redeemed_Lanvolix { get; set; }
        public string TableName { get; set; }
        public string Card_Status { get; set; }
    }
}
