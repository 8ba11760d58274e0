/*
 * Plain classes that form a member enrolment request. EnrollMemberRequest is the root: it holds an
 * untyped Item, the member's master info, postal address and contact info, a communication
 * channel, enrolment details, and partner and association fields. The nested types each wrap
 * private fields in get and set properties with no checks, so values pass through exactly as
 * assigned and unset references stay null. PhoneNumberType and EmailAddressType each wrap one
 * string and are reused by the contact types of both the request and the response. No
 * serialization attributes are applied, so element names come from the property names.
 */
using System;
using System.Xml.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    public partial class EnrollMemberRequest
    {
		/// <summary>
		/// Typed as object, so any value can be stored, and readers must cast it to whatever type
		/// the producer used.
		/// </summary>
		private object itemField;
        private MemberMasterInfoType masterInfoField;
        private MemberPostalAddressType postalAddressField;
        private EnrollMemberContactType contactInfoField;
        /// <summary>
        /// A free text string; no set of allowed channels is enforced.
        /// </summary>
        private string communicationChannelField;
		
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// MasterInfo, PostalAddress and ContactInfo are separate objects; each must be created and
        /// assigned before its own fields are set, or writing through it throws
        /// NullReferenceException.
        /// </summary>
        public MemberMasterInfoType MasterInfo
        {
            get
            {
                return this.masterInfoField;
            }
            set
            {
                this.masterInfoField = value;
            }
        }
        
        public MemberPostalAddressType PostalAddress
        {
            get
            {
                return this.postalAddressField;
            }
            set
            {
                this.postalAddressField = value;
            }
        }
        
        public EnrollMemberContactType ContactInfo
        {
            get
            {
                return this.contactInfoField;
            }
            set
            {
                this.contactInfoField = value;
            }
        }
        
        public string CommunicationChannel
        {
            get
            {
                return this.communicationChannelField;
            }
            set
            {
                this.communicationChannelField = value;
            }
        }

        /// <summary>
        /// These are auto-properties, unlike the members above with explicit backing fields; both
        /// kinds behave the same for callers.
        /// </summary>
        public EnrolmentDetailsType EnrolmentDetails { get; set; }

        /// <summary>
        /// PartnerShortName and the three Association fields are free text, and no link between
        /// them is checked.
        /// </summary>
        public string PartnerShortName { get; set; }

        public string AssociationNumber { get; set; }

        public string AssociationAccountNumber { get; set; }

        public string AssociationType { get; set; }
    }

    public partial class MemberMasterInfoType {
        
        /// <summary>
        /// Salutation, first name and last name are plain strings with no length or casing rules.
        /// </summary>
        private string salutationField;
        
        private string firstNameField;
        
        private string lastNameField;
        
        /// <summary>
        /// A non-nullable DateTime, so a member whose date of birth was never set reads
        /// DateTime.MinValue and cannot be told apart from that value.
        /// </summary>
        private System.DateTime dateOfBirthField;
        
        public string Salutation {
            get {
                return this.salutationField;
            }
            set {
                this.salutationField = value;
            }
        }
        
        public string FirstName {
            get {
                return this.firstNameField;
            }
            set {
                this.firstNameField = value;
            }
        }
        
        public string LastName {
            get {
                return this.lastNameField;
            }
            set {
                this.lastNameField = value;
            }
        }
        
        public System.DateTime DateOfBirth {
            get {
                return this.dateOfBirthField;
            }
            set {
                this.dateOfBirthField = value;
            }
        }
    }
    
    public partial class MemberPostalAddressType {
        
        /// <summary>
        /// The zip code is a string, which keeps leading zeros and allows any format.
        /// </summary>
        private string zipCodeField;
        
        private string cityField;
        
        private string regionField;
        
        /// <summary>
        /// AdditionalAddress1, AdditionalAddress2 and ExtraAddress1 are separate free text lines,
        /// with no rule on which must be filled.
        /// </summary>
        private string additionalAddress1Field;
        
        private string additionalAddress2Field;
        
        private string extraAddress1Field;
        
        public string ZipCode {
            get {
                return this.zipCodeField;
            }
            set {
                this.zipCodeField = value;
            }
        }
        
        public string City {
            get {
                return this.cityField;
            }
            set {
                this.cityField = value;
            }
        }
        
        public string Region {
            get {
                return this.regionField;
            }
            set {
                this.regionField = value;
            }
        }
        
        public string AdditionalAddress1 {
            get {
                return this.additionalAddress1Field;
            }
            set {
                this.additionalAddress1Field = value;
            }
        }
        
        public string AdditionalAddress2 {
            get {
                return this.additionalAddress2Field;
            }
            set {
                this.additionalAddress2Field = value;
            }
        }
        
        public string ExtraAddress1 {
            get {
                return this.extraAddress1Field;
            }
            set {
                this.extraAddress1Field = value;
            }
        }
    }
    
    public partial class EnrollMemberContactType {
        
        private PhoneNumberType mobileNumberField;

        /// <summary>
        /// LinkMobile is a plain string rather than a PhoneNumberType, so it is set directly with
        /// no wrapper object.
        /// </summary>
        private string linkMobileField;

        private EmailAddressType emailAddressField;
        
        /// <summary>
        /// A PhoneNumberType wrapper, so the number itself is set as MobileNumber.Number after the
        /// wrapper is created.
        /// </summary>
        public PhoneNumberType MobileNumber {
            get {
                return this.mobileNumberField;
            }
            set {
                this.mobileNumberField = value;
            }
        }

        public string LinkMobile
        {
            get { return linkMobileField; }
            set { linkMobileField = value; }
        }
        
        /// <summary>
        /// Likewise, the email text lives in EmailAddress.Address.
        /// </summary>
        public EmailAddressType EmailAddress {
            get {
                return this.emailAddressField;
            }
            set {
                this.emailAddressField = value;
            }
        }
    }
    
    public partial class PhoneNumberType {
        /// <summary>
        /// Number is a string, so formats such as a leading plus sign or spaces are kept as given.
        /// </summary>
        private string numberField;
        
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
            }
        }
    }
    
    public partial class EmailAddressType {
        /// <summary>
        /// Holds only the address text, and no syntax check is made.
        /// </summary>
        private string addressField;
        
        public string Address {
            get {
                return this.addressField;
            }
            set {
                this.addressField = value;
            }
        }
    }

    public partial class EnrolmentDetailsType
    {

        /// <summary>
        /// All five ids are strings, and none is checked here.
        /// </summary>
        private string promotionalIdField;

        private string sourcedAssociationIdField;

        private string physicalCardTypeIdField;

        private string memberCardTypeIdField;

        private string memberClassIdField;

        public string PromotionalId
        {
            get
            {
                return this.promotionalIdField;
            }
            set
            {
                this.promotionalIdField = value;
            }
        }

        public string SourcedAssociationId
        {
            get
            {
                return this.sourcedAssociationIdField;
            }
            set
            {
                this.sourcedAssociationIdField = value;
            }
        }

        public string PhysicalCardTypeId
        {
            get
            {
                return this.physicalCardTypeIdField;
            }
            set
            {
                this.physicalCardTypeIdField = value;
            }
        }

        public string MemberCardTypeId
        {
            get
            {
                return this.memberCardTypeIdField;
            }
            set
            {
                this.memberCardTypeIdField = value;
            }
        }

        public string MemberClassId
        {
            get
            {
                return this.memberClassIdField;
            }
            set
            {
                this.memberClassIdField = value;
            }
        }
    }
}
