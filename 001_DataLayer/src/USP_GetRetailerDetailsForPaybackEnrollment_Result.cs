/*
 * Holds one enrolment profile row. It stores a nullable promotional id, required integer
 * association, card type, class and channel ids, name parts, a required birth date, address and
 * contact fields, partner and association identifiers and an association type.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetRetailerDetailsForPaybackEnrollment_Result
    {
        public Nullable<int> PromotionalId { get; set; }
        public int SourcedAssociationId { get; set; }
        public int PhysicalCardTypeId { get; set; }
        public int MemberCardTypeId { get; set; }
        public int MemberClassId { get; set; }
        public string Salutation { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// DateOfBirth is a non-nullable DateTime, so a missing value cannot be stored and reads as
        /// DateTime.MinValue if left unset.
        /// </summary>
        public System.DateTime DateOfBirth { get; set; }
        public string ZipCode { get; set; }
        public string City { get; set; }
        public string Region { get; set; }
        public string AdditionalAddress1 { get; set; }
        public string AdditionalAddress2 { get; set; }
        public string ExtraAddress1 { get; set; }
        public string Number { get; set; }
        public string Address { get; set; }
        public string LinkMobile { get; set; }
        public int CommunicationChannel { get; set; }
        public string PartnerShortName { get; set; }
        public string AssociationNumber { get; set; }
        public string AssociationAccountNumber { get; set; }
        public string AssociationType { get; set; }
    }
}
