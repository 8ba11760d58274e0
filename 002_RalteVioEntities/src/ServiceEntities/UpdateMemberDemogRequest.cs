/*
 * Shapes an XML request rooted at an element named UpdateMemberDemogRequest. It holds a principal
 * value and classifier for authentication, plus contact info, a string date of birth, a postal
 * address and a channel. XmlSerializer writes each public property as a child element and omits
 * null ones.
 */
using System.Xml.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    public class Principal
    {
        public string PrincipalValue { get; set; }

        public string PrincipalClassifier { get; set; }
    }

    public class MemberAuthentication
    {
        public Principal Principal { get; set; }
    }

    [XmlRoot(ElementName = "UpdateMemberDemogRequest")]
    public class UpdateMemberDemogRequest
    {
        public MemberAuthentication MemberAuthentication { get; set; }

        public ContactInfo ContactInfo { get; set; }

        public string DateOfBirth { get; set; }

        public PostalAddress PostalAddress { get; set; }

        public string CommunicationChannel { get; set; }
    }
}
