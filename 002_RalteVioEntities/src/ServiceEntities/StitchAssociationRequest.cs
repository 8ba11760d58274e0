/*
 * Builds the request for a stitch association call. It carries an authentication token object,
 * partner short name, OTP, association number, account number and type, a validity window and a
 * communication channel, each as a property over a private backing field. The validFrom and
 * validTo dates each have a matching Specified flag, which is the naming XmlSerializer uses to
 * decide whether to write an optional value. Under that serializer, a date set without its flag is
 * left out. StitchAssociationResponse reuses the fault holder from StitchAssociationFaultResponse.
 */
using System;
using System.Web;

namespace RalteVio.Entities.ServiceEntities
{
    public class StitchAssociationRequest
    {

        /// <summary>
        /// Null until set; the token travels wrapped in this object rather than as a bare string.
        /// </summary>
        private MemberTokenAuthenticationType authenticationField;

        private string partnerShortNameField;

        private string oTPField;

        private string associationNumberField;

        private string associationAccountNumberField;

        private string associationTypeField;

        /// <summary>
        /// DateTime is a value type, so an unset date reads as DateTime.MinValue rather than null.
        /// The paired bool is this class's only record of whether a date was supplied.
        /// </summary>
        private System.DateTime validFromField;

        private bool validFromFieldSpecified;

        private System.DateTime validToField;

        private bool validToFieldSpecified;

        private string communicationChannelField;

        public MemberTokenAuthenticationType Authentication
        {
            get
            {
                return this.authenticationField;
            }
            set
            {
                this.authenticationField = value;
            }
        }

        public string PartnerShortName
        {
            get
            {
                return this.partnerShortNameField;
            }
            set
            {
                this.partnerShortNameField = value;
            }
        }

        public string OTP
        {
            get
            {
                return this.oTPField;
            }
            set
            {
                this.oTPField = value;
            }
        }

        public string AssociationNumber
        {
            get
            {
                return this.associationNumberField;
            }
            set
            {
                this.associationNumberField = value;
            }
        }

        public string AssociationAccountNumber
        {
            get
            {
                return this.associationAccountNumberField;
            }
            set
            {
                this.associationAccountNumberField = value;
            }
        }

        public string AssociationType
        {
            get
            {
                return this.associationTypeField;
            }
            set
            {
                this.associationTypeField = value;
            }
        }

        /// <summary>
        /// The exact name matters: XmlSerializer links validFromSpecified to this property by name,
        /// so renaming one without the other breaks the pairing.
        /// </summary>
        public System.DateTime validFrom
        {
            get
            {
                return this.validFromField;
            }
            set
            {
                this.validFromField = value;
            }
        }

        public bool validFromSpecified
        {
            get
            {
                return this.validFromFieldSpecified;
            }
            set
            {
                this.validFromFieldSpecified = value;
            }
        }

        public System.DateTime validTo
        {
            get
            {
                return this.validToField;
            }
            set
            {
                this.validToField = value;
            }
        }

        public bool validToSpecified
        {
            get
            {
                return this.validToFieldSpecified;
            }
            set
            {
                this.validToFieldSpecified = value;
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
    }

    /// <summary>
    /// It has no members of its own; callers read the outcome through the inherited
    /// StitchAssociationFault.
    /// </summary>
    [Serializable]
    public class StitchAssociationResponse : StitchAssociationFaultResponse
    {

    
    }
}
