/*
 * Holds a principal value, its integer classifier and a card number string.
 */
namespace DataLayer
{
    public partial class USP_getCardNoForPBAccountBalance1_Result
    {
        public string PrincipalValue { get; set; }
        public int PrincipalClassifier { get; set; }
        public string SendLoyCardNo { get; set; }
    }
}
