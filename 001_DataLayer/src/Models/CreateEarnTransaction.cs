/*
 * XML-serializable shapes for a create-earn loyalty transaction: a request with member
 * authentication and transaction fields, a response with allocated points and a nested balance and
 * expiry block, and a separate fault type. XmlRoot and XmlElement fix every element name and
 * namespace. Request types use the 1.1 schema namespaces and response types the 1.2 ones, so
 * XmlSerializer binds an element only when both its name and its namespace match. Points, amounts
 * and dates are all plain strings, and no value is parsed or checked here.
 */
using RalteVio.Entities.ServiceEntities;
using RestSharp.Extensions;
using System.Xml.Serialization;

namespace DataLayer.Models
{
    /// <summary>
    /// Fault body with its own namespace, separate from the request and response schemas. It holds
    /// only a code and a message as strings.
    /// </summary>
    [XmlRoot(ElementName = "CreateEarnTransactionFault", Namespace = "http://www.epaylater.in/PL_Kotak_Debit_Redeem")]
    public class CreateEarnTransactionFault
    {
        [XmlElement(ElementName = "Code", Namespace = "http://www.epaylater.in/PL_Kotak_Debit_Redeem")]
        public string Code { get; set; }
        [XmlElement(ElementName = "Message", Namespace = "http://www.epaylater.in/PL_Kotak_Debit_Redeem")]
        public string Message { get; set; }
    }

    /// <summary>
    /// Root element "Request" in the 1.1 CreateEarnTransaction namespace. Every field below is a
    /// string written exactly as the caller sets it.
    /// </summary>
    [XmlRoot(ElementName = "Request", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
    public class CreateEarnTransactionRequest
    {
        /// <summary>
        /// When a type is used as a property, XmlSerializer takes the element name and namespace
        /// from this XmlElement attribute, not from the nested class's XmlRoot. Its child
        /// AuthenticationNumber keeps the globaltypes 1.1 namespace from its own attribute.
        /// </summary>
        [XmlElement(ElementName = "MemberAuthentication", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public MemberAuthenticationCreateEarn MemberAuthentication { get; set; }
        [XmlElement(ElementName = "PartnerAuthorizationKey", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string PartnerAuthorizationKey { get; set; }
        [XmlElement(ElementName = "TxnMerchantId", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnMerchantId { get; set; }
        [XmlElement(ElementName = "TxnTerminalId", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnTerminalId { get; set; }
        [XmlElement(ElementName = "PartnerUId", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string PartnerUId { get; set; }
        [XmlElement(ElementName = "TxnInvoiceNumber", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnInvoiceNumber { get; set; }
        /// <summary>
        /// Points travel as text, so the number format must match what the receiving schema
        /// expects.
        /// </summary>
        [XmlElement(ElementName = "TxnPoints", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnPoints { get; set; }
        [XmlElement(ElementName = "TxnClassificationCode", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnClassificationCode { get; set; }
        [XmlElement(ElementName = "TxnChannel", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnChannel { get; set; }
        /// <summary>
        /// Both date fields are free-form strings, so their format is entirely up to whoever fills
        /// them.
        /// </summary>
        [XmlElement(ElementName = "TxnDateTime", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnDateTime { get; set; }
        [XmlElement(ElementName = "TxnSettlementDate", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string TxnSettlementDate { get; set; }
        [XmlElement(ElementName = "AdditionalInfoForDisplay", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.1")]
        public string AdditionalInfoForDisplay { get; set; }
    }

    [XmlRoot(ElementName = "MemberAuthentication", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.1")]
    public class MemberAuthenticationCreateEarn
    {
        [XmlElement(ElementName = "AuthenticationNumber", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.1")]
        public string AuthenticationNumber { get; set; }
    }

    /// <summary>
    /// Root element "Response" in the 1.2 namespace. A 1.1-namespaced response would not bind to
    /// these fields.
    /// </summary>
    [XmlRoot(ElementName = "Response", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
    public class CreateEarnTransactionResponse
    {
        [XmlElement(ElementName = "ZillionUId", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string ZillionUId { get; set; }
        [XmlElement(ElementName = "PartnerUId", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string PartnerUId { get; set; }
        [XmlElement(ElementName = "LoyCardNumber", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string LoyCardNumber { get; set; }
        [XmlElement(ElementName = "AllocatedPoints", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string AllocatedPoints { get; set; }
        /// <summary>
        /// Nested balance block whose child elements are in the globaltypes 1.2 namespace, set by
        /// their own attributes.
        /// </summary>
        [XmlElement(ElementName = "AccountBalanceDetails", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public AccountBalanceDetails AccountBalanceDetails { get; set; }
        /// <summary>
        /// Fault details can also arrive inside a normal response, separately from the
        /// CreateEarnTransactionFault type.
        /// </summary>
        [XmlElement(ElementName = "FaultCode", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string FaultCode { get; set; }
        [XmlElement(ElementName = "FaultMessage", Namespace = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2")]
        public string FaultMessage { get; set; }
        /// <summary>
        /// Status, Point, Channel, TxnMerchantId and TxnTerminalId carry no XmlElement attribute,
        /// so they are serialized under their property names. When they are missing from incoming
        /// XML they stay 0 or null.
        /// </summary>
        public int Status { get; set; }
        public int Point { get; set; }
        public string Channel { get; set; }
        public string TxnMerchantId { get; set; }
        public string TxnTerminalId { get; set; }
    }

    [XmlRoot(ElementName = "AccountBalanceDetails", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
    public class AccountBalanceDetails
    {
        [XmlElement(ElementName = "LoyaltyCurrency", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string LoyaltyCurrency { get; set; }
        [XmlElement(ElementName = "TotalPointsAmount", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string TotalPointsAmount { get; set; }
        [XmlElement(ElementName = "AvailablePointsAmount", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string AvailablePointsAmount { get; set; }
        [XmlElement(ElementName = "BlockedPointsAmount", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string BlockedPointsAmount { get; set; }
        /// <summary>
        /// Optional expiry block; it stays null when the element is absent.
        /// </summary>
        [XmlElement(ElementName = "ExpiryAnnouncement", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public ExpiryAnnouncement ExpiryAnnouncement { get; set; }
    }

    [XmlRoot(ElementName = "ExpiryAnnouncement", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
    public class ExpiryAnnouncement
    {
        [XmlElement(ElementName = "PointsToExpireAmount", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string PointsToExpireAmount { get; set; }
        [XmlElement(ElementName = "NextExpiryDate", Namespace = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2")]
        public string NextExpiryDate { get; set; }
    }
}
