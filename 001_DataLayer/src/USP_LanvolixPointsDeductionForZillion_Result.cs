/*
 * Result row for a points deduction. It holds retailer and id strings, the key strings PrivateKey
 * and PartnerAuthKey, transaction channel and classification, and a card number.
 */
using System;

namespace DataLayer
{
    public partial class USP_LanvolixPointsDeductionForZillion_Result
    {
        public string Retailer_ID { get; set; }
        public string SD { get; set; }
        public string LMID { get; set; }
        public string LTID { get; set; }
        public string PrivateKey { get; set; }
        public string PartnerAuthKey { get; set; }
        /// <summary>
        /// PointsDeducted is nullable, so a row may carry no deduction count.
        /// </summary>
        public Nullable<int> PointsDeducted { get; set; }
        public string TxnChannel { get; set; }
        public string TxnClassificationCode { get; set; }
        public string CardNo { get; set; }
    }
}
