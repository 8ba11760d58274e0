/*
 * Plain data shapes for an earn-points call. The request carries the member's authentication
 * number, a partner key and the transaction details. The response returns identifiers, the card
 * number, the points allocated and a nested balance that includes an expiry notice. No attributes
 * are applied, so any serializer that maps by property name uses these names as the keys. Every
 * quantity, amount and date is a string, so parsing and formatting are left to the callers.
 */
namespace RalteVio.Entities
{
    public class CreateEarnTransactionRequest
    {
        public MemberAuthentication MemberAuthentication { get; set; }
        public string PartnerAuthorizationKey { get; set; }
        public string TxnMerchantId { get; set; }
        public string TxnTerminalId { get; set; }
        public string PartnerUId { get; set; }
        public string TxnInvoiceNumber { get; set; }
        /// <summary>
        /// Points are text here, so callers must format and parse the number themselves.
        /// </summary>
        public string TxnPoints { get; set; }
        public string TxnClassificationCode { get; set; }
        public string TxnChannel { get; set; }
        public string TxnDateTime { get; set; }
        public string TxnSettlementDate { get; set; }
        public string AdditionalInfoForDisplay { get; set; }
    }

    public class MemberAuthentication
    {
        public string AuthenticationNumber { get; set; }
    }
    public class CreateEarnTransactionResponse
    {
        public string ZillionUId { get; set; }
        public string PartnerUId { get; set; }
        public string LoyCardNumber { get; set; }
        public string AllocatedPoints { get; set; }
        public AccountBalanceDetails AccountBalanceDetails { get; set; }
    }
    public class AccountBalanceDetails
    {
        public string LoyaltyCurrency { get; set; }
        public string TotalPointsAmount { get; set; }
        public string AvailablePointsAmount { get; set; }
        public string BlockedPointsAmount { get; set; }
        public ExpiryAnnouncement ExpiryAnnouncement { get; set; }
    };
    public class ExpiryAnnouncement
    {
        public string PointsToExpireAmount { get; set; }
        public string NextExpiryDate { get; set; }
    }
}
