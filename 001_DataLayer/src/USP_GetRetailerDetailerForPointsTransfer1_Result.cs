/*
 * Holds one row of five strings: an authentication number, merchant id, terminal id, channel and
 * classification code.
 */
namespace DataLayer
{
    public partial class USP_GetRetailerDetailerForPointsTransfer1_Result
    {
        public string AuthenticationNumber { get; set; }
        public string TxnMerchantId { get; set; }
        public string TxnTerminalId { get; set; }
        public string TxnChannel { get; set; }
        public string TxnClassificationCode { get; set; }
    }
}
