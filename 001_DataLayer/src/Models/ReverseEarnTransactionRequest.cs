/*
 * Carries the input for reversing an earn transaction: partner key, merchant and terminal, the
 * earlier transaction's identifier, a new partner identifier, and date, points and channel, mostly
 * as strings.
 */
using System;

namespace DataLayer.Models
{
    public class ReverseEarnTransactionRequest : MemberAuthenticationCreateEarn
    {
        public MemberAuthenticationCreateEarn MemberAuthentication { get; set; }
        public String PartnerAuthorizationKey { get; set; }

        public String TxnMerchantId { get; set; }
        public String TxnTerminalId { get; set; }
        /// <summary>
        /// The earlier transaction's partner identifier is wrapped in its own OldTxnId object.
        /// </summary>
        public OldTxnId OldTxnId { get; set; }
        public String NewPartnerUId { get; set; }
        public String TxnDateTime { get; set; }
        public String TxnPoints { get; set; }
        public String TxnChannel { get; set; }
    }
}
