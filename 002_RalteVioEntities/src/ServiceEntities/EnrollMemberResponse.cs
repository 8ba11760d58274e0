/*
 * Plain classes describing the reply to a member enrolment: a token, a generated member alias and
 * any additional aliases, a LoyCardNumber, a fault message, and the address and contact data as
 * adjusted by the responder along with correctness scores. Most properties wrap a private backing
 * field with a get and set that do nothing else, while FaultMessage and the FaultMessageType
 * members are auto-properties. No serialization attributes are applied, so a serializer such as
 * XmlSerializer uses the public property names as element names. MemberContactType reuses
 * PhoneNumberType and EmailAddressType, and AdjustedPostalAddress reuses MemberPostalAddressType
 * from the enrolment request.
 */
using System.Xml.Serialization;
namespace RalteVio.Entities.ServiceEntities
{ 
    public partial class EnrollMemberResponse
    {

        private string tokenField;

        private PrincipalType generatedMemberAliasField;

        private PrincipalType[] additionalGeneratedMemberAliasField;

        private AddressCorrectnessSetType addressCorrectnessField;

        private MemberPostalAddressType adjustedPostalAddressField;

        private MemberContactType adjustedContactInfoField;

        private string loyCardNumberField;

        public string Token
        {
            get
            {
                return this.tokenField;
            }
            set
            {
                this.tokenField = value;
            }
        }

        public PrincipalType GeneratedMemberAlias
        {
            get
            {
                return this.generatedMemberAliasField;
            }
            set
            {
                this.generatedMemberAliasField = value;
            }
        }

        /// <summary>
        /// Nothing here sets it, so it is null unless the producer assigns one; check it for null
        /// before reading Code or Message.
        /// </summary>
        public FaultMessageType FaultMessage { get; set; }

        /// <summary>
        /// An array that is null, not empty, when no additional aliases were set.
        /// </summary>
        public PrincipalType[] AdditionalGeneratedMemberAlias
        {
            get
            {
                return this.additionalGeneratedMemberAliasField;
            }
            set
            {
                this.additionalGeneratedMemberAliasField = value;
            }
        }

        public AddressCorrectnessSetType AddressCorrectness
        {
            get
            {
                return this.addressCorrectnessField;
            }
            set
            {
                this.addressCorrectnessField = value;
            }
        }

        public MemberPostalAddressType AdjustedPostalAddress
        {
            get
            {
                return this.adjustedPostalAddressField;
            }
            set
            {
                this.adjustedPostalAddressField = value;
            }
        }

        public MemberContactType AdjustedContactInfo
        {
            get
            {
                return this.adjustedContactInfoField;
            }
            set
            {
                this.adjustedContactInfoField = value;
            }
        }

        public string LoyCardNumber
        {
            get
            {
                return this.loyCardNumberField;
            }
            set
            {
                this.loyCardNumberField = value;
            }
        }
    }

    public partial class AddressCorrectnessSetType
    {

        /// <summary>
        /// Correctness values are ints, and no range is checked here.
        /// </summary>
        private int postalAddressCorrectnessField;

        private bool postalAddressCorrectnessFieldSpecified;

        private int emailAddressCorrectnessField;

        private bool emailAddressCorrectnessFieldSpecified;

        private int mobilePhoneCorrectnessField;

        private bool mobilePhoneCorrectnessFieldSpecified;

        public int PostalAddressCorrectness
        {
            get
            {
                return this.postalAddressCorrectnessField;
            }
            set
            {
                this.postalAddressCorrectnessField = value;
            }
        }

        /// <summary>
        /// Under XmlSerializer's convention, a public bool named after a member plus Specified
        /// decides whether that member is written and records whether it was read; left false,
        /// PostalAddressCorrectness is omitted even when it is nonzero.
        /// </summary>
        public bool PostalAddressCorrectnessSpecified
        {
            get
            {
                return this.postalAddressCorrectnessFieldSpecified;
            }
            set
            {
                this.postalAddressCorrectnessFieldSpecified = value;
            }
        }

        public int EmailAddressCorrectness
        {
            get
            {
                return this.emailAddressCorrectnessField;
            }
            set
            {
                this.emailAddressCorrectnessField = value;
            }
        }

        /// <summary>
        /// Same pairing: EmailAddressCorrectness is only written when this flag is true.
        /// </summary>
        public bool EmailAddressCorrectnessSpecified
        {
            get
            {
                return this.emailAddressCorrectnessFieldSpecified;
            }
            set
            {
                this.emailAddressCorrectnessFieldSpecified = value;
            }
        }

        public int MobilePhoneCorrectness
        {
            get
            {
                return this.mobilePhoneCorrectnessField;
            }
            set
            {
                this.mobilePhoneCorrectnessField = value;
            }
        }

        /// <summary>
        /// Same pairing for MobilePhoneCorrectness, which is omitted while this flag stays false.
        /// </summary>
        public bool MobilePhoneCorrectnessSpecified
        {
            get
            {
                return this.mobilePhoneCorrectnessFieldSpecified;
            }
            set
            {
                this.mobilePhoneCorrectnessFieldSpecified = value;
            }
        }
    }


    public partial class MemberContactType
    {

        /// <summary>
        /// Same shape as EnrollMemberContactType but without LinkMobile, holding the adjusted
        /// mobile number and email.
        /// </summary>
        private PhoneNumberType mobileNumberField;

        private EmailAddressType emailAddressField;

        public PhoneNumberType MobileNumber
        {
            get
            {
                return this.mobileNumberField;
            }
            set
            {
                this.mobileNumberField = value;
            }
        }

        public EmailAddressType EmailAddress
        {
            get
            {
                return this.emailAddressField;
            }
            set
            {
                this.emailAddressField = value;
            }
        }
    }

    public partial class FaultMessageType
    {
        /// <summary>
        /// Code and Message are free text; nothing here ties particular codes to meanings.
        /// </summary>
        public string Code { get; set; }
        public string Message { get; set; }
    }
}
