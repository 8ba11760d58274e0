/*
 * Carries the result of an earn reversal: partner identifier, card number and reversed points as
 * strings, a fault code and message, numeric status and points, channel, balance and expiry
 * details.
 */
using System;

namespace DataLayer.Models
{
    public class ReverseEarnTransactionResponse : AccountBalanceDetails
    {
        public String PartnerUId { get; set; }

        public String LoyCardNumber { get; set; }
        public String ReversedPoints { get; set; }

        public AccountBalanceDetails AccountBalanceDetails { get; set; }
        public String FaultCode { get; set; }
        public String FaultMessage { get; set; }
        public int Status { get; set; }
        public int Point { get; set; }
        public string Channel { get; set; }
        public ExpiryAnnouncement ExpiryAnnouncement { get; set; }
    }
}
