/*
 * Flat retailer registration record with credentials, personal details, office address and
 * contacts, tax and identity numbers, and a serial number. It carries no data-contract attributes,
 * so under DataContractSerializer all its public read/write properties are serialized under their
 * property names.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class RetailerDetailsForPioneer
    {
        public string CustId { get; set; }
        public string CustPwd { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string AddAs { get; set; }
        public string Gender { get; set; }
        /// <summary>
        /// JoinDate, OffOpendate, DOB and MarriageAnniversaryDate are all strings, so their format
        /// is whatever the producer supplies.
        /// </summary>
        public string JoinDate { get; set; }
        public string FirmName { get; set; }
        public string OffOpendate { get; set; }
        public string OffAddress { get; set; }
        public string OffStreet { get; set; }
        public string OffCountry { get; set; }
        public string OffState { get; set; }
        public string OffDistrict { get; set; }
        public string OffCity { get; set; }
        public string OffPincode { get; set; }
        public string OffEmailID { get; set; }
        public string OffLandline { get; set; }
        public string OffMobile { get; set; }
        public string OffAltMobile { get; set; }
        public string OffTerritory { get; set; }
        public string OffBlock { get; set; }
        public string DOB { get; set; }
        public string MaritalStatus { get; set; }
        public string MarriageAnniversaryDate { get; set; }
        public string PAN { get; set; }
        public string TAN { get; set; }
        public string AadhaarNo { get; set; }
        /// <summary>
        /// Sno is the only non-string member and defaults to 0 when not set.
        /// </summary>
        public int Sno { get; set; }
    }
}
