/*
 * Carries a principal value, a required integer classifier and a card number as text.
 */
namespace DataLayer
{
    public partial class USP_getCardNoForPBAccountBalanceNew_Result
    {
        public string PrincipalValue { get; set; }
        public int PrincipalClassifier { get; set; }
        public string SendLoyCardNo { get; set; }
    }
}
