/*
 * Runs each PAYBACK operation the same way: a request object is built (for profile updates from a
 * stored-procedure row), Serialize turns it into UTF-8 XML, Post sends it to the configured base
 * address plus the operation path, and Deserialize reads the reply. Enrollment and demographic
 * updates report through out strings, where SetStatus turns "no fault" into "1"/"SUCCESS" and a
 * fault into its code and message. Earn and reverse calls instead return the reply with Status and
 * Point filled in and record the exchange through WriteTransactionLog. Nothing is shared between
 * calls except the logger and the two static serializers, and each database write opens its own
 * RC_MobileEntities.
 */
using log4net;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Configuration;
using System.Data.Entity.Core.Objects;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace DataLayer.Models
{
    /// <summary>
    /// Client of the PAYBACK loyalty API. Each operation serializes its request class with
    /// XmlSerializer, POSTs it to the base address in the PaybackAPIUrl setting plus the
    /// operation's path, and deserializes the XML reply. A fault is an ordinary reply (HTTP 200)
    /// that carries a fault element; any other HTTP status is an error and throws.
    /// </summary>
    public class PBAPIConsumption
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Sixty-two characters that GetUniqueKey indexes with each random byte taken modulo this
        /// length.
        /// </summary>
        private const string KeyChars = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        // The reverse-earn classes have no XmlRoot of their own but derive from classes that have
        // one, so their root names are fixed here. The response's own ExpiryAnnouncement hides the
        // inherited one, which XmlSerializer refuses, so it is left out (nothing reads it).
        private static readonly XmlSerializer reverseRequestSerializer = new XmlSerializer(typeof(ReverseEarnTransactionRequest), new XmlRootAttribute("ReverseEarnTransactionRequest"));
        /// <summary>
        /// Kept static and built once: XmlSerializer instances made with a root attribute or
        /// overrides are not cached by the framework, so building them per call would generate a
        /// new serializer assembly each time.
        /// </summary>
        private static readonly XmlSerializer reverseResponseSerializer = new XmlSerializer(typeof(ReverseEarnTransactionResponse), IgnoreHiddenExpiry(), null, new XmlRootAttribute("ReverseEarnTransactionResponse"), null);

        /// <summary>
        /// A random key of letters and digits, size characters long.
        /// </summary>
        public static string GetUniqueKey(int size)
        {
            // One random byte per output character; a size of zero gives an empty string, and a
            // negative size throws when the array is created.
            byte[] random = new byte[size];
            using (var rng = new RNGCryptoServiceProvider())
                rng.GetBytes(random);
            var key = new StringBuilder(size);
            // Each byte from 0 to 255 is reduced modulo 62; for example byte 200 gives 200 − 186 =
            // 14, the character 'O'.
            foreach (byte b in random)
                key.Append(KeyChars[b % KeyChars.Length]);
            return key.ToString();
        }

        /// <summary>
        /// Enrols the retailer as a PAYBACK member from USP_GetRetailerDetailsForPaybackEnrollment
        /// and stores request, reply, token and card number. statusCode "1" with "SUCCESS" means
        /// enrolled; a fault gives its code and message; any other failure gives "0".
        /// </summary>
        public void MemberEnrollment(string retailerId, out string statusCode, out string statusMessage, string createdBy)
        {
            // Defaults so that the early return and every failure path report "0" unless SetStatus
            // or the catch sets something else.
            statusCode = "0";
            statusMessage = string.Empty;
            try
            {
                using (var db = new RC_MobileEntities())
                {
                    // The environment setting is upper-cased before the lookup; a missing setting
                    // throws on ToString, and more than one row makes SingleOrDefault throw, and
                    // both land in the catch with status "0".
                    var dr = db.USP_GetRetailerDetailsForPaybackEnrollment(retailerId, ConfigurationManager.AppSettings["environment"].ToString().ToUpper()).SingleOrDefault();
                    if (dr == null)
                    {
                        statusMessage = "Retailer details for PAYBACK enrollment are not found.";
                        log.Info("Method-MemberEnrollment-(Retailer_id=" + retailerId + ") " + statusMessage);
                        // Returns before anything is sent or stored, and before the closing log
                        // line.
                        return;
                    }
                    var request = new EnrollMemberRequest
                    {
                        MasterInfo = new MemberMasterInfoType { Salutation = dr.Salutation, FirstName = dr.FirstName, LastName = dr.LastName, DateOfBirth = dr.DateOfBirth },
                        PostalAddress = new MemberPostalAddressType
                        {
                            ZipCode = dr.ZipCode,
                            City = dr.City,
                            Region = dr.Region,
                            AdditionalAddress1 = dr.AdditionalAddress1,
                            AdditionalAddress2 = dr.AdditionalAddress2,
                            ExtraAddress1 = dr.ExtraAddress1
                        },
                        ContactInfo = new EnrollMemberContactType
                        {
                            MobileNumber = new PhoneNumberType { Number = dr.Number },
                            LinkMobile = dr.LinkMobile,
                            EmailAddress = new EmailAddressType { Address = dr.Address }
                        },
                        CommunicationChannel = dr.CommunicationChannel.ToString(),
                        EnrolmentDetails = new EnrolmentDetailsType
                        {
                            PromotionalId = dr.PromotionalId.HasValue ? dr.PromotionalId.Value.ToString() : null,
                            SourcedAssociationId = dr.SourcedAssociationId.ToString(),
                            PhysicalCardTypeId = dr.PhysicalCardTypeId.ToString(),
                            MemberCardTypeId = dr.MemberCardTypeId.ToString(),
                            MemberClassId = dr.MemberClassId.ToString()
                        },
                        PartnerShortName = dr.PartnerShortName,
                        AssociationNumber = dr.AssociationNumber,
                        AssociationAccountNumber = dr.AssociationAccountNumber,
                        AssociationType = dr.AssociationType
                    };
                    // The serializers built from a type alone are cached by the framework, so
                    // creating them per call is cheap.
                    string requestXml = Serialize(new XmlSerializer(typeof(EnrollMemberRequest)), request);
                    string responseXml = Post("/EnrollMember", requestXml);
                    var response = (EnrollMemberResponse)Deserialize(new XmlSerializer(typeof(EnrollMemberResponse)), responseXml);
                    // Success is the absence of a FaultMessage element in the reply; the token and
                    // card number stored below are whatever the reply carried.
                    SetStatus(response.FaultMessage == null, response.FaultMessage == null ? null : response.FaultMessage.Code,
                        response.FaultMessage == null ? null : response.FaultMessage.Message, out statusCode, out statusMessage);
                    // Request and reply are stored only after a reply has been parsed; if Post
                    // throws, nothing reaches the database.
                    db.USP_InsertEnrollment_PB_API_Response(retailerId, requestXml, responseXml, response.Token, response.LoyCardNumber,
                        statusCode, statusMessage, createdBy, new ObjectParameter("RecordID", typeof(string)));
                }
            }
            catch (Exception ex)
            {
                // This also catches a failure of the insert above, in which case the call reports
                // "0" with the database error even though a reply was received.
                statusCode = "0";
                statusMessage = ex.Message;
                log.Info("Method-MemberEnrollment-Exception(Retailer_id=" + retailerId + ")" + ex);
            }
            // Logged after success, fault or exception alike, but not after the early return for a
            // missing retailer.
            log.Info("Method-MemberEnrollment-Response(Retailer_id=" + retailerId + ") " + statusCode + " " + statusMessage);
        }

        /// <summary>
        /// Sends the retailer's demographics to PAYBACK; the mobile number and e-mail only when
        /// they changed.
        /// </summary>
        public void RetailerProfileUpdate(string retailerId, USP_GetRetailerProfileForPBUpdate_Result profile, bool isPLChanged, bool isEmailChanged, string groupId, out string statusCode, out string statusMessage, string createdBy)
        {
            // Starts from a request that only identifies the member; every other field stays null
            // unless set below.
            var request = NewDemogRequest(profile);
            // Date of birth and the postal address are always sent by this method, whatever
            // changed.
            request.DateOfBirth = FormatDate(profile.DateOfBirth);
            request.PostalAddress = Address(profile);
            request.CommunicationChannel = profile.CommunicationChannel.ToString();
            // Contact details are attached only when the mobile number or the e-mail changed, and
            // inside them only the changed one is filled.
            if (isPLChanged || isEmailChanged)
            {
                request.ContactInfo = new ContactInfo
                {
                    MobileNumber = isPLChanged ? new MobileNumber { Number = profile.Number } : null,
                    EmailAddress = isEmailChanged ? new EmailAddress { Address = profile.Address } : null
                };
            }
            SendDemogUpdate(retailerId, request, groupId, out statusCode, out statusMessage, createdBy);
        }

        /// <summary>
        /// Sends one demographic field of the retailer to PAYBACK; field is the request's element
        /// name (DateOfBirth, PostalAddress, CommunicationChannel, MobileNumber, EmailAddress).
        /// </summary>
        public void RetailerProfilePartialUpdate(string retailerId, USP_GetRetailerProfileForPBUpdate_Result profile, string groupId, out string status, out string message, string createdBy, string field)
        {
            var request = NewDemogRequest(profile);
            // The match is exact and case-sensitive, so "dateofbirth" falls to the default branch.
            switch (field)
            {
                case "DateOfBirth": request.DateOfBirth = FormatDate(profile.DateOfBirth); break;
                case "PostalAddress": request.PostalAddress = Address(profile); break;
                case "CommunicationChannel": request.CommunicationChannel = profile.CommunicationChannel.ToString(); break;
                case "MobileNumber": request.ContactInfo = new ContactInfo { MobileNumber = new MobileNumber { Number = profile.Number } }; break;
                case "EmailAddress": request.ContactInfo = new ContactInfo { EmailAddress = new EmailAddress { Address = profile.Address } }; break;
                default:
                    // No request is sent and nothing is stored for an unknown field.
                    status = "0";
                    message = "Unknown profile field " + field;
                    log.Info("Method-RetailerProfilePartialUpdate-(Retailer_id=" + retailerId + ") " + message);
                    return;
            }
            SendDemogUpdate(retailerId, request, groupId, out status, out message, createdBy);
        }

        /// <summary>
        /// Credits points to a card. Status is 1 when PAYBACK accepted the earn and 0 on a fault
        /// (FaultCode/FaultMessage set, e.g. PBEXT_CET_0003 for an unknown card). Point, Channel,
        /// TxnMerchantId and TxnTerminalId are filled here for a later reversal.
        /// </summary>
        public CreateEarnTransactionResponse InvokeCreateEarnTransaction(CreateEarnTransactionRequest request, string retailerId)
        {
            // There is no catch here: an HTTP error or unreadable reply propagates to the caller,
            // and no transaction log is written.
            string requestXml = Serialize(new XmlSerializer(typeof(CreateEarnTransactionRequest)), request);
            string responseXml = Post("/CreateEarnTransaction", requestXml);
            log.Info("Method-InvokeCreateEarnTransaction-Response(Retailer_id=" + retailerId + ")" + responseXml);

            CreateEarnTransactionResponse response;
            // The reply's root is either a fault element or a normal response, so the root name
            // decides which serializer reads it.
            var faultSerializer = new XmlSerializer(typeof(CreateEarnTransactionFault));
            using (var reader = XmlReader.Create(new StringReader(responseXml)))
            {
                // CanDeserialize only inspects the root element, so the same reader is still
                // positioned to be read by whichever serializer is chosen.
                if (faultSerializer.CanDeserialize(reader))
                {
                    var fault = (CreateEarnTransactionFault)faultSerializer.Deserialize(reader);
                    response = new CreateEarnTransactionResponse { FaultCode = fault.Code, FaultMessage = fault.Message };
                }
                else
                    response = (CreateEarnTransactionResponse)new XmlSerializer(typeof(CreateEarnTransactionResponse)).Deserialize(reader);
            }
            // Any non-empty fault code counts as a failure, including a fault element whose
            // message is empty.
            response.Status = string.IsNullOrEmpty(response.FaultCode) ? 1 : 0;
            // Points come from the reply's AllocatedPoints when present, otherwise from the
            // requested TxnPoints; for example "150.75" becomes 150, and a failed earn counts as 0
            // points.
            response.Point = response.Status == 1 ? ToPoints(string.IsNullOrEmpty(response.AllocatedPoints) ? request.TxnPoints : response.AllocatedPoints) : 0;
            response.Channel = request.TxnChannel;
            response.TxnMerchantId = request.TxnMerchantId;
            response.TxnTerminalId = request.TxnTerminalId;

            // The card number is logged as null when the request has no MemberAuthentication.
            WriteTransactionLog(retailerId, request.MemberAuthentication == null ? null : request.MemberAuthentication.AuthenticationNumber, "Earn", requestXml, responseXml);
            return response;
        }

        /// <summary>
        /// Reverses an earlier earn. Status is 1 when PAYBACK accepted it, 0 on a fault.
        /// </summary>
        public ReverseEarnTransactionResponse InvokeReverseEarnTransaction(ReverseEarnTransactionRequest request, string retailerId)
        {
            // Uses the static serializers because the reverse-earn types need an explicit root
            // name.
            string requestXml = Serialize(reverseRequestSerializer, request);
            string responseXml = Post("/ReverseEarnTransaction", requestXml);
            log.Info("Method-InvokeReverseEarnTransaction-Response(Retailer_id=" + retailerId + ")" + responseXml);

            var response = (ReverseEarnTransactionResponse)Deserialize(reverseResponseSerializer, responseXml);
            response.Status = string.IsNullOrEmpty(response.FaultCode) ? 1 : 0;
            // Same points rule as the earn, with ReversedPoints in place of AllocatedPoints.
            response.Point = response.Status == 1 ? ToPoints(string.IsNullOrEmpty(response.ReversedPoints) ? request.TxnPoints : response.ReversedPoints) : 0;
            response.Channel = request.TxnChannel;

            // The logged card number comes from the member authentication block when present,
            // otherwise from the request's own AuthenticationNumber.
            string cardNo = request.MemberAuthentication != null ? request.MemberAuthentication.AuthenticationNumber : request.AuthenticationNumber;
            WriteTransactionLog(retailerId, cardNo, "Reverse", requestXml, responseXml);
            return response;
        }

        /// <summary>
        /// Reads a card's balance. On a fault AccountBalanceDetails is null and
        /// GetAccountBalanceFault (or FaultDescriptor) holds the code and message.
        /// </summary>
        public GetAccountBalanceResponse InvokeGetAccountBalance(GetAccountBalanceRequest request)
        {
            string requestXml = Serialize(new XmlSerializer(typeof(GetAccountBalanceRequest)), request);
            string responseXml = Post("/GetAccountBalance", requestXml);
            // No status is derived here: the caller reads the balance details or the fault from
            // the returned object.
            var response = (GetAccountBalanceResponse)Deserialize(new XmlSerializer(typeof(GetAccountBalanceResponse)), responseXml);
            // A GetAccountBalanceFault element takes precedence when both fault elements are
            // present.
            var fault = response.GetAccountBalanceFault ?? response.FaultDescriptor;
            if (fault != null)
                log.Info("Method-InvokeGetAccountBalance-Fault(Card=" + request.SendLoyCardNo + ") " + fault.Code + " " + fault.Message);
            return response;
        }

        private void SendDemogUpdate(string retailerId, UpdateMemberDemogRequest request, string groupId, out string statusCode, out string statusMessage, string createdBy)
        {
            statusCode = "0";
            statusMessage = string.Empty;
            // Declared outside the try so the storing step below can use them; it runs only when
            // the try finished, because the catch returns.
            string requestXml, responseXml;
            try
            {
                requestXml = Serialize(new XmlSerializer(typeof(UpdateMemberDemogRequest)), request);
                responseXml = Post("/UpdateMemberDemographics", requestXml);
                var response = (UpdateMemberDemogResponse)Deserialize(new XmlSerializer(typeof(UpdateMemberDemogResponse)), responseXml);
                var fault = response.UpdateMemberDemogFault;
                SetStatus(fault == null, fault == null ? null : fault.Code, fault == null ? null : fault.Message, out statusCode, out statusMessage);
            }
            catch (Exception ex)
            {
                // statusCode keeps its "0", and nothing is stored in the database on this path.
                statusMessage = ex.Message;
                log.Info("Method-SendDemogUpdate-Exception(Retailer_id=" + retailerId + ")" + ex);
                return;
            }
            log.Info("Method-SendDemogUpdate-Response(Retailer_id=" + retailerId + ") " + statusCode + " " + statusMessage);

            // The stored copy is a record only: PAYBACK has already applied (or refused) the update.
            try
            {
                Guid group;
                using (var db = new RC_MobileEntities())
                {
                    // A groupId that is null or not a valid GUID is stored as NULL instead of
                    // failing the save.
                    db.USP_InsertProfileUpdate_PB_API_Response(retailerId, requestXml, responseXml, statusCode, statusMessage, createdBy,
                        Guid.TryParse(groupId, out group) ? group : (Guid?)null);
                }
            }
            catch (Exception ex)
            {
                // A failed save only logs: statusCode and statusMessage keep the outcome PAYBACK
                // returned.
                log.Info("Method-SendDemogUpdate-Exception(Retailer_id=" + retailerId + ", saving the reply)" + ex);
            }
        }

        /// <summary>
        /// Called once, while the static reverseResponseSerializer is being built.
        /// </summary>
        private static XmlAttributeOverrides IgnoreHiddenExpiry()
        {
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(ReverseEarnTransactionResponse), "ExpiryAnnouncement", new XmlAttributes { XmlIgnore = true });
            return overrides;
        }

        private static UpdateMemberDemogRequest NewDemogRequest(USP_GetRetailerProfileForPBUpdate_Result profile)
        {
            return new UpdateMemberDemogRequest
            {
                MemberAuthentication = new MemberAuthentication
                {
                    Principal = new Principal { PrincipalValue = profile.PrincipalValue, PrincipalClassifier = profile.PrincipalClassifier.ToString() }
                }
            };
        }

        private static PostalAddress Address(USP_GetRetailerProfileForPBUpdate_Result profile)
        {
            return new PostalAddress
            {
                ZipCode = profile.ZipCode,
                City = profile.City,
                Region = profile.Region,
                AdditionalAddress1 = profile.AdditionalAddress1,
                AdditionalAddress2 = profile.AdditionalAddress2,
                ExtraAddress1 = profile.ExtraAddress1
            };
        }

        private static string FormatDate(DateTime date)
        {
            // Four-digit year, month and day joined by hyphens, using the invariant culture so the
            // calendar and digits do not depend on the server's culture.
            return date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        }

        private static void SetStatus(bool success, string faultCode, string faultMessage, out string statusCode, out string statusMessage)
        {
            // A fault with an empty code is reported as "0"; for example, no code and message
            // "Card blocked" give "0" and "Card blocked".
            statusCode = success ? "1" : (string.IsNullOrEmpty(faultCode) ? "0" : faultCode);
            statusMessage = success ? "SUCCESS" : (faultMessage ?? string.Empty);
        }

        private static int ToPoints(string points)
        {
            // Accepts thousands separators and decimals, then truncates toward zero: "1,250.90"
            // becomes 1250.
            return (int)decimal.Parse(points, NumberStyles.Number, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps the earn/reverse request and reply in the database. A failure here is logged and
        /// does not change the outcome of the transaction, which PAYBACK has already decided.
        /// </summary>
        private static void WriteTransactionLog(string retailerId, string cardNo, string requestType, string requestXml, string responseXml)
        {
            try
            {
                using (var db = new RC_MobileEntities())
                {
                    // requestType is "Earn" or "Reverse", and cardNo may be null.
                    db.USP_PB_EarnTransaction_ReverseEarnTransaction_Request_Response(retailerId, cardNo, requestType, requestXml, responseXml);
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-WriteTransactionLog-Exception(Retailer_id=" + retailerId + ", " + requestType + ")" + ex);
            }
        }

        private static string Post(string path, string requestXml)
        {
            // Trimming the trailing slash from the base address keeps a single slash before the
            // path, which always starts with one; a missing setting throws a
            // NullReferenceException.
            string url = ConfigurationManager.AppSettings["PaybackAPIUrl"].TrimEnd('/') + path;
            var httpRequest = (HttpWebRequest)WebRequest.Create(url);
            httpRequest.Method = "POST";
            httpRequest.ContentType = "application/xml; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(requestXml);
            // The length is the UTF-8 byte count, which differs from the string length for
            // non-ASCII text.
            httpRequest.ContentLength = body.Length;
            using (Stream requestStream = httpRequest.GetRequestStream())
                requestStream.Write(body, 0, body.Length);
            // GetResponse throws a WebException for a non-success HTTP status, so only success
            // bodies reach ReadToEnd.
            using (var httpResponse = (HttpWebResponse)httpRequest.GetResponse())
            using (var reader = new StreamReader(httpResponse.GetResponseStream(), Encoding.UTF8))
                return reader.ReadToEnd();
        }

        private static string Serialize(XmlSerializer serializer, object value)
        {
            using (var buffer = new MemoryStream())
            {
                // The writer is disposed before the buffer is read so all output is flushed, and
                // UTF8Encoding(false) keeps a byte-order mark out of the posted body.
                using (var writer = XmlWriter.Create(buffer, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                    serializer.Serialize(writer, value);
                return Encoding.UTF8.GetString(buffer.ToArray());
            }
        }

        private static object Deserialize(XmlSerializer serializer, string xml)
        {
            // Reading from a string means the encoding named in the reply's XML declaration plays
            // no part in decoding.
            using (var reader = new StringReader(xml))
                return serializer.Deserialize(reader);
        }
    }

    /// <summary>
    /// Reply to UpdateMemberDemogRequest: empty on success, UpdateMemberDemogFault on a fault.
    /// </summary>
    [XmlRoot(ElementName = "UpdateMemberDemogResponse")]
    public class UpdateMemberDemogResponse
    {
        /// <summary>
        /// Null when the update succeeded, which SendDemogUpdate uses as the success test.
        /// </summary>
        public FaultDescriptorType UpdateMemberDemogFault { get; set; }
    }
}
