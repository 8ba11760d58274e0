/*
 * Stores a principal value, its integer classifier and a SendLoyCardNo string.
 */
namespace DataLayer
{
    public partial class USP_getCardNoForPBAccountBalance_Result
    {
        public string PrincipalValue { get; set; }
        public int PrincipalClassifier { get; set; }
        public string SendLoyCardNo { get; set; }
    }
}
