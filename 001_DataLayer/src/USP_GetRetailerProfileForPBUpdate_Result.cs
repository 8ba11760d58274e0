/*
 * Holds one profile row: a principal value with an integer classifier, number, address parts, a
 * required birth date, zip code, city, region and a required integer communication channel.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerProfileForPBUpdate_Result
    {
        public string PrincipalValue { get; set; }
        public int PrincipalClassifier { get; set; }
        public string Number { get; set; }
        public string Address { get; set; }
        public System.DateTime DateOfBirth { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string AdditionalAddress1 { get; set; }
        public string AdditionalAddress2 { get; set; }
        public string ExtraAddress1 { get; set; }
        public int CommunicationChannel { get; set; }
    }
}
