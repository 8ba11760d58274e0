/*
 * Result row of retailer profile fields, almost all strings. DateOfBirth and ZipCode are typed as
 * string, not as a date or a number.
 */
namespace DataLayer
{
    public partial class USP_CheckProfileUpdateOfRetailer_Result
    {
        public string PrincipalValue { get; set; }
        /// <summary>
        /// PrincipalClassifier, CommunicationChannel and MobileChangeStatus are non-nullable ints,
        /// so every row must supply all three.
        /// </summary>
        public int PrincipalClassifier { get; set; }
        public string Number { get; set; }
        public string Address { get; set; }
        public string DateOfBirth { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string AdditionalAddress1 { get; set; }
        public string AdditionalAddress2 { get; set; }
        public string ExtraAddress1 { get; set; }
        public int CommunicationChannel { get; set; }
        public int MobileChangeStatus { get; set; }
    }
}
