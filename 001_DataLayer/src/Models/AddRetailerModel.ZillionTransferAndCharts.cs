/*
 * Moves a retailer's local points balance to an outside loyalty service and serves several
 * retailer lookups: a document URL, a payment-handle check, chart data, dashboard years,
 * retail-audit enrollment and PAN/DOB status. TransferPointsToZillion validates the request,
 * deducts points through a stored procedure, then sends one signed earn request per returned row.
 * If the earn fails, it calls RevertDedustedPoints. If the earn succeeds but the local record
 * fails, it calls ReverseRetailerPointsFromPayback first. Every public method opens its own
 * RC_MobileEntities context and wraps its outcome in a ClientResponse. Caught exceptions become
 * failure responses that carry ex.ToString() in ResponseMessage.
 */
using DataLayer;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Linq;


namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        /// <summary>
        /// Returns a ClientResponse whose Response holds user-facing text. The checks run in order:
        /// positive points, available balance, then a non-empty card number. Only when all three
        /// pass does IsRecordExists become true. After that, the local deduction happens before any
        /// outside call, so every outside failure path must give the points back.
        /// </summary>
        public ClientResponse<string> TransferPointsToZillion(TransferPointsToPayback point)
        {
            // The whole request object is serialized into the log, including the retailer id and
            // the points.
            log.Info("Method-TransferPointsToZillion-Request" + JsonConvert.SerializeObject(point));
            ClientResponse<string> obClientResponse = new ClientResponse<string>();
            string AuthenticationNumber = string.Empty;
            string PartnerAuthKey = string.Empty;
            string PrivateKey = string.Empty;
            string txnMerchantId = string.Empty;
            string txnTerminalId = string.Empty;
            string TxnChannel = string.Empty;
            string TXnClassificationCode = string.Empty;
            string txnSettlementDate = string.Empty;
            // Earn reference shared by the deduction, both transfer-detail inserts and every
            // revert in this call. It joins a fixed prefix, the current time to the second as 14
            // digits, and a 5-character key from GetUniqueKey. Two calls in the same second differ
            // only by that key.
            string numericNumber = "ROOTS_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + PBAPIConsumption.GetUniqueKey(5);
            string CPTxnPoints = string.Empty;
            bool IsRecordExists = false;
            bool IsEarnCredited = false;
            string SD = string.Empty;
            try
            {
                // Points of zero or below are rejected here. For example, Points = 0 never reaches
                // the database and IsRecordExists stays false.
                if (string.IsNullOrEmpty(point.Points.ToString()) || point.Points <= 0)
                {
                    obClientResponse.IsStatus = false;
                    obClientResponse.ResponseCode = ResponseCode.Failure;
                    obClientResponse.ResponseMessage = "Failed";
                    obClientResponse.Response = "Please enter correct Zillion point.";
                    IsRecordExists = false;
                }
                else if (!string.IsNullOrEmpty(point.Points.ToString()) || point.Points > 0)
                {
                    // This first context only reads the balance and the card number. The deduction
                    // below opens a fresh context once these checks have passed.
                    using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                    {
                        //Check Available Payback Points
                        int? result = objRC_MobileEntities.USP_SelectLanvolixAvailablePoints(point.Retailer_id).SingleOrDefault();

                        // A null result means the procedure returned no row, which is treated as
                        // an unknown retailer. A zero balance sets the insufficient-points reply,
                        // but the card lookup still runs after either failure.
                        if (result != null)
                        {
                            if (result == 0)
                            {
                                obClientResponse.IsStatus = false;
                                obClientResponse.ResponseCode = ResponseCode.Failure;
                                obClientResponse.ResponseMessage = "Failed";
                                obClientResponse.Response = "Retaler has insufficient Lanvolix ROOTS points.";
                                IsRecordExists = false;
                            }
                        }
                        else
                        {
                            obClientResponse.IsStatus = false;
                            obClientResponse.ResponseCode = ResponseCode.Failure;
                            obClientResponse.ResponseMessage = "Failed";
                            obClientResponse.Response = "Retailer Details are not found.";
                            IsRecordExists = false;
                        }

                        //If Available Payback Points are Sufficient than Check PAYBACK Card no is available
                        string outCardNo = objRC_MobileEntities.USP_GetRetailerDetailerForPointsTransfer(point.Retailer_id).SingleOrDefault();

                        // Both a null and an empty card number give CardNotAvailableForUser, and
                        // either one overwrites any earlier points message. So a retailer with no
                        // balance and no card sees the card message.
                        if (outCardNo != null)
                        {
                            if (string.IsNullOrEmpty(outCardNo))
                            {
                                obClientResponse.IsStatus = false;
                                obClientResponse.Response = "Zillion Card for this retailer is not available or disabled";
                                obClientResponse.ResponseCode = ResponseCode.CardNotAvailableForUser;
                                obClientResponse.ResponseMessage = "Failed";
                                IsRecordExists = false;
                            }
                            else
                            {
                                // For a nullable int, result > 0 is false when result is null or
                                // 0. A found card therefore does not undo an earlier balance
                                // failure: the insufficient-points reply set above is kept.
                                IsRecordExists = result > 0;
                            }
                        }
                        else if (outCardNo == null)
                        {
                            obClientResponse.IsStatus = false;
                            obClientResponse.Response = "Zillion Card for this retailer is not available or disabled";
                            obClientResponse.ResponseCode = ResponseCode.CardNotAvailableForUser;
                            obClientResponse.ResponseMessage = "Failed";
                            IsRecordExists = false;
                        }
                    }
                }

                // From here on, points are deducted. Each later failure path calls
                // RevertDedustedPoints with the same earn reference, or reverses the outside earn
                // first.
                if (IsRecordExists)
                {
                    using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                    {
                        // Deducts the requested points under earn reference numericNumber with the
                        // literal 1 and "Earn". Each returned row supplies one card number, the
                        // merchant and terminal ids, channel, classification code, signing keys,
                        // the points actually deducted and an SD value. Together these drive one
                        // outside earn.
                        List<USP_LanvolixPointsDeductionForZillion_Result> lstResult = objRC_MobileEntities.USP_LanvolixPointsDeductionForZillion(point.Retailer_id, point.Points, 1, "Earn", numericNumber).ToList();

                        // An empty row list falls to the else branch at the end, which reverts by
                        // earn reference while SD is still empty.
                        if (lstResult.Count > 0)
                        {
                            // Every row sends its own earn request and writes obClientResponse.
                            // With several rows, the reply the caller gets is the outcome of the
                            // last row only.
                            foreach (USP_LanvolixPointsDeductionForZillion_Result value in lstResult)
                            {
                                // Reset for each row so the catch block reverts only when the
                                // current row's earn has not been credited outside.
                                IsEarnCredited = false;
                                DateTime dt = DateTime.Now;
                                string currentTxnDate = dt.ToString("yyyy-MM-ddTHH:mm:ss");
                                string settlementTxnDate = currentTxnDate;
                                string txnDateTime = currentTxnDate;
                                txnMerchantId = value.LMID;
                                txnTerminalId = value.LTID;
                                TxnChannel = value.TxnChannel;
                                TXnClassificationCode = value.TxnClassificationCode;
                                AuthenticationNumber = value.CardNo;
                                PrivateKey = value.PrivateKey;
                                PartnerAuthKey = value.PartnerAuthKey;
                                CPTxnPoints = value.PointsDeducted.ToString();
                                SD = value.SD;

                                // Partner id for this earn, built from a prefix, the timestamp,
                                // the letter "t" and a 5-character key. The reversal id below uses
                                // "r" in the same position, so earn and reversal ids built in the
                                // same second still differ.
                                string partnerUId = "Lanvolix_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "t" + PBAPIConsumption.GetUniqueKey(5);

                                string txnInvoiceNumber = partnerUId;
                                // The signing input joins the card number, partner id, merchant
                                // id, partner id again, channel, classification code, transaction
                                // time, points, settlement time, partner id a third time and
                                // terminal id. partnerUId fills three slots because the invoice
                                // number and display text reuse it. The request fields below must
                                // carry the same values that were signed.
                                string txntoSign = "" + AuthenticationNumber + partnerUId + txnMerchantId + partnerUId + TxnChannel + TXnClassificationCode + txnDateTime + CPTxnPoints + settlementTxnDate + partnerUId + txnTerminalId;

                                PBEncryptionDecryption objPBEncryptionDecryption = new PBEncryptionDecryption();
                                // The row's private key and partner auth key turn the joined
                                // string into the PartnerAuthorizationKey value for this request
                                // only.
                                string partnerAuthKey = objPBEncryptionDecryption.getPartnerAuthoriationKey(txnMerchantId, txntoSign, PrivateKey, PartnerAuthKey);
                                
                                PBAPIConsumption objPBAPIConsumption = new PBAPIConsumption();
                                // TxnDateTime and TxnSettlementDate both carry the same
                                // second-precision timestamp that was used in the signed string.
                                CreateEarnTransactionRequest objCreateEarnTransactionRequest = new CreateEarnTransactionRequest()
                                {
                                    MemberAuthentication = new MemberAuthenticationCreateEarn()
                                    {
                                        AuthenticationNumber = AuthenticationNumber
                                    },
                                    PartnerAuthorizationKey = partnerAuthKey,
                                    TxnMerchantId = txnMerchantId,
                                    TxnTerminalId = txnTerminalId,
                                    PartnerUId = partnerUId,
                                    TxnInvoiceNumber = txnInvoiceNumber,
                                    TxnPoints = CPTxnPoints,
                                    TxnClassificationCode = TXnClassificationCode,
                                    TxnChannel = TxnChannel,
                                    TxnDateTime = txnDateTime,
                                    TxnSettlementDate = settlementTxnDate,
                                    AdditionalInfoForDisplay = txnInvoiceNumber
                                };

                                // Status 1 means the outside service credited the points, and 0
                                // means it refused them. Any other value is handled like a refusal
                                // that has no fault code.
                                CreateEarnTransactionResponse objCreateEarnTransactionResponse = objPBAPIConsumption.InvokeCreateEarnTransaction(objCreateEarnTransactionRequest, point.Retailer_id);

                                // Success outside is not yet success locally: the transfer row
                                // must also be recorded, and its Status output decides the reply.
                                if (objCreateEarnTransactionResponse.Status == 1)
                                {
                                    IsEarnCredited = true;
                                    // Output parameter for the insert's status, starting at 0. If
                                    // the procedure leaves it at 0, the insert is treated as
                                    // failed. The same object is then passed to the "Reverse"
                                    // insert.
                                    ObjectParameter result = new ObjectParameter("Status", 0);
                                    using (RC_MobileEntities objInsertEntities = new RC_MobileEntities())
                                    {
                                        // Records the earn with its card number, points, partner
                                        // id, SD, merchant and terminal ids and the shared earn
                                        // reference. The reversal partner id is still empty at
                                        // this point.
                                        objInsertEntities.USP_Insert_PB_PointsTransferDetails(point.Retailer_id, AuthenticationNumber, Convert.ToInt32(CPTxnPoints),
                                        "Earn", partnerUId, point.Mode, 1, value.SD, value.LMID, value.LTID, numericNumber, string.Empty, result);
                                    }

                                    // A zero status means the outside credit exists with no local
                                    // record. The code first tries to take the points back from
                                    // the outside service, and only then restores the local
                                    // balance.
                                    if (Convert.ToInt16(result.Value) == 0)
                                    {
                                        bool reversed;
                                        using (RC_MobileEntities objReverseEntities = new RC_MobileEntities())
                                        {
                                            // This new partner id identifies the reversal request
                                            // and is also stored on the "Reverse" row. The earn's
                                            // own partner id travels inside the response object as
                                            // the old transaction id.
                                            string PartnerID = "Lanvolix_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "r" + PBAPIConsumption.GetUniqueKey(5);
                                            // The "Reverse" row and the revert below follow only
                                            // when the outside reversal went through; otherwise
                                            // the points stay credited outside and deducted here.
                                            reversed = ReverseRetailerPointsFromPayback(point.Retailer_id, objCreateEarnTransactionResponse, PrivateKey, PartnerAuthKey, PartnerID);

                                            if (reversed)
                                                objReverseEntities.USP_Insert_PB_PointsTransferDetails(point.Retailer_id, AuthenticationNumber, Convert.ToInt32(CPTxnPoints), "Reverse", partnerUId, point.Mode, 1, value.SD, value.LMID, value.LTID, numericNumber, PartnerID, result);
                                        }
                                        // The local revert runs outside the reversal context and
                                        // only after the "Reverse" row has been written. Both
                                        // steps depend on the same reversed flag.
                                        if (reversed)
                                            RevertDedustedPoints(point.Retailer_id, SD, 1, numericNumber);

                                        // The reply is the same generic failure whether the
                                        // reversal succeeded or not.
                                        obClientResponse.IsStatus = false;
                                        obClientResponse.ResponseCode = ResponseCode.Failure;
                                        obClientResponse.ResponseMessage = "Failed";
                                        obClientResponse.Response = "Something went wrong, please try after sometime.";
                                    }
                                    else
                                    {
                                        obClientResponse.IsStatus = true;
                                        obClientResponse.Response = "Points are transferred to PAYBACK Successfully.";
                                        obClientResponse.ResponseCode = ResponseCode.Success;
                                        obClientResponse.ResponseMessage = "Success";
                                    }
                                }
                                else if (objCreateEarnTransactionResponse.Status == 0)
                                {
                                    // Refused earn: the deducted points are restored right away
                                    // under the row's SD and the shared earn reference.
                                    RevertDedustedPoints(point.Retailer_id, SD, 1, numericNumber);

                                    // One specific fault code is reported as a missing card with
                                    // CardNotAvailableForUser. Every other fault code gets the
                                    // generic failure text.
                                    if (objCreateEarnTransactionResponse.FaultCode == "PBEXT_CET_0003")
                                    {
                                        obClientResponse.IsStatus = false;
                                        obClientResponse.Response = "Zillion Card for this retailer is not available";
                                        obClientResponse.ResponseCode = ResponseCode.CardNotAvailableForUser;
                                        obClientResponse.ResponseMessage = "Failed";
                                    }
                                    else
                                    {
                                        obClientResponse.IsStatus = false;
                                        obClientResponse.ResponseCode = ResponseCode.Failure;
                                        obClientResponse.ResponseMessage = "Failed";
                                        obClientResponse.Response = "Something went wrong, please try after sometime.";
                                    }
                                }
                                else
                                {
                                    // An unexpected status is handled like a refusal: the points
                                    // are restored and the generic failure is returned.
                                    RevertDedustedPoints(point.Retailer_id, SD, 1, numericNumber);
                                    obClientResponse.IsStatus = false;
                                    obClientResponse.ResponseCode = ResponseCode.Failure;
                                    obClientResponse.ResponseMessage = "Failed";
                                    obClientResponse.Response = "Something went wrong, please try after sometime.";
                                }
                            }
                        }
                        else
                        {
                            // The deduction returned no rows, so SD has never been set and the
                            // revert is keyed only by the retailer and the earn reference.
                            RevertDedustedPoints(point.Retailer_id, SD, 1, numericNumber);
                            obClientResponse.IsStatus = false;
                            obClientResponse.ResponseCode = ResponseCode.Failure;
                            obClientResponse.ResponseMessage = "Failed";
                            obClientResponse.Response = "Retailer Details are not found.";

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // This revert runs for any exception, including ones thrown before a deduction,
                // unless the current row's earn was already credited outside. SD
                // is then still empty, and only the earn reference identifies what to undo.
                if (!IsEarnCredited)
                    RevertDedustedPoints(point.Retailer_id, SD, 1, numericNumber);
                // Only ex.Message goes to the log, but ResponseMessage below returns the full
                // exception text to the caller.
                log.Info("Method-TransferPointsToZillion-(Retailer_ID" + point.Retailer_id + ")Exception :" + ex.Message);
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = "Something went wrong, please try after sometime.";
            }
            // Logs the final reply, which is either the last row's outcome or the validation
            // message.
            log.Info("Method-TransferPointsToZillion-Response(Retailer_ID" + point.Retailer_id + ")" + JsonConvert.SerializeObject(obClientResponse));
            return obClientResponse;
        }
        /// <summary>
        /// Gives deducted points back through a stored procedure, opening its own context so it
        /// works whether or not the caller's context is still alive. Every call in this class
        /// passes 1 as partnerID together with the earn reference built in TransferPointsToZillion.
        /// </summary>
        public void RevertDedustedPoints(string retailerId, string SD, int partnerID, string earnReferenceId)
        {
            using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
            {
                // The procedure is called without reading any result, so this method cannot tell
                // the caller whether anything was reverted.
                objRC_MobileEntities.USP_RevertRetailerPoints(retailerId, SD, partnerID, earnReferenceId);
            }
        }
        /// <summary>
        /// This sends a reverse-earn for a completed outside earn, signed with the same keys that
        /// were used for the earn. It logs failures instead of throwing and returns whether the
        /// outside service accepted the reversal.
        /// </summary>
        public bool ReverseRetailerPointsFromPayback(string retailerId, CreateEarnTransactionResponse response, string privateKey, string partnerAuthKey, string NewPartnerUId)
        {
            // The serialized earn response goes into the log, including the card number it
            // carries.
            log.Info("Method-ReverseRetailerPointsFromPayback-Request(Retailer_id=" + retailerId + ")" + JsonConvert.SerializeObject(response));
            try
            {
                DateTime dt = DateTime.Now;
                string currentTxnDate = dt.ToString("yyyy-MM-ddTHH:mm:ss");
                string settlementTxnDate = string.Empty;
                // All reversal fields come from the earn response. If the merchant or terminal id
                // is null, ToString throws, the catch below logs it and the method returns false.
                string TxnMerchantId = response.TxnMerchantId.ToString();
                string TxnTerminalId = response.TxnTerminalId.ToString();
                string txnChannel = response.Channel;
                string TxnDateTimeOfOldTxn = currentTxnDate;
                string LoyCardNumber = response.LoyCardNumber;

                string ReversalTxnDateTime = currentTxnDate;
                string TxnPoints = response.Point.ToString();
                string PartnerUId = response.PartnerUId;

                // The reversal signing input joins the card number, new partner id, channel,
                // merchant id, terminal id, reversal time, points and the old partner id. The
                // request below must carry the same values.
                string strReverseEarnTxnToSign = LoyCardNumber + NewPartnerUId + txnChannel + TxnMerchantId + TxnTerminalId + ReversalTxnDateTime + TxnPoints + PartnerUId;

                PBEncryptionDecryption objPBEncryptionDecryption = new PBEncryptionDecryption();
                // Uses the same private key and partner auth key that signed the original earn, as
                // passed in by the caller.
                string partnerAuthKey1 = objPBEncryptionDecryption.getPartnerAuthoriationKey(TxnMerchantId, strReverseEarnTxnToSign, privateKey, partnerAuthKey);

                ClientResponse<string> obClientResponse = new ClientResponse<string>();
                PBAPIConsumption objPBAPIConsumption = new PBAPIConsumption();
                // OldTxnId links this reversal to the earn through that earn's partner id.
                // NewPartnerUId gives the reversal its own identity.
                ReverseEarnTransactionRequest objReverseEarnTransactionRequest = new ReverseEarnTransactionRequest()
                {
                    MemberAuthentication = new MemberAuthenticationCreateEarn()
                    {
                        AuthenticationNumber = LoyCardNumber
                    },
                    PartnerAuthorizationKey = partnerAuthKey1,
                    TxnMerchantId = TxnMerchantId,
                    TxnTerminalId = TxnTerminalId,
                    OldTxnId = new OldTxnId()
                    {
                        OldPartnerUId = response.PartnerUId
                    },
                    NewPartnerUId = NewPartnerUId,
                    TxnPoints = TxnPoints,
                    TxnChannel = txnChannel,
                    TxnDateTime = ReversalTxnDateTime
                };

                // True only when the outside service reports status 1. Any other status counts as
                // not reversed.
                return objPBAPIConsumption.InvokeReverseEarnTransaction(objReverseEarnTransactionRequest, retailerId).Status == 1;
            }
            catch (Exception ex)
            {
                log.Info("Method-ReverseRetailerPointsFromPayback-Exception(Retailer_id=" + retailerId + ")" + ex.Message);
                // Returning false makes TransferPointsToZillion skip both the "Reverse" row and
                // the local revert.
                return false;
            }
        }

        /// <summary>
        /// Looks up the URL for a document type.
        /// </summary>
        public ClientResponse<string> GetDocumentUrl(string Type)
        {
            ClientResponse<string> obClientResponse = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    // SingleOrDefault throws if the procedure returns more than one row. The catch
                    // turns that into a failure reply.
                    USP_getDocumentDetails_Result outResult = objRC_MobileEntities.USP_getDocumentDetails(Type).SingleOrDefault();
                    obClientResponse.IsStatus = true;
                    // An unknown type is still a success, carrying an empty string rather than
                    // null.
                    obClientResponse.Response = outResult != null ? outResult.URL : "";
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                // This failure text differs from the transfer method's failure text.
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = "Something, went wrong, please try after again.";
            }
            return obClientResponse;
        }

        /// <summary>
        /// Asks a stored procedure whether a value of the given ValueType already exists for the
        /// retailer. The procedure's Status becomes IsExists and its Message is passed through.
        /// </summary>
        public ClientResponse<CheckGooglePayUPIEntity> CheckGooglePayUPI(string Retailer_ID, int ValueType, string Value)
        {
            // The checked value is written into the log on request, on exception and on response.
            log.Info("Method-CheckGooglePayUPI-Request(Retailer_id=" + Retailer_ID + ")(ValueType=" + ValueType + ")(Value=" + Value + ")");
            CheckGooglePayUPIEntity obResResult = new CheckGooglePayUPIEntity();
            ClientResponse<CheckGooglePayUPIEntity> obClientResponse = new ClientResponse<CheckGooglePayUPIEntity>();
            try
            {
                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)objRC_MobileEntities).ObjectContext.CommandTimeout = 1000000;

                    // Without a row, res is null and reading res.Status throws. The catch then
                    // returns a failure with a null Response instead of IsExists = false.
                    var res = objRC_MobileEntities.USP_CheckGooglePayUPI(Retailer_ID, ValueType, Value).SingleOrDefault();
                    // Convert.ToBoolean maps the procedure's status to true or false. A numeric
                    // status counts as true for any non-zero value.
                    obResResult.IsExists = Convert.ToBoolean(res.Status);
                    obResResult.Message = res.Message;
                    obClientResponse.IsStatus = true;
                    obClientResponse.Response = obResResult;
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-CheckGooglePayUPI-Exception(Retailer_id=" + Retailer_ID + ")(ValueType=" + ValueType + ")(Value=" + Value + ")Exception:" + ex.Message);
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            log.Info("Method-CheckGooglePayUPI-Response(Retailer_id=" + Retailer_ID + ")(ValueType=" + ValueType + ")(Value=" + Value + ")" + JsonConvert.SerializeObject(obClientResponse));
            return obClientResponse;
        }
        /// <summary>
        /// Builds pie-chart slices for a retailer and year, one entry per procedure row, each with
        /// a label, a color and a percentage.
        /// </summary>
        public ClientResponse<List<CPBusinessEntity>> GetCPBusinessPieChartDetails(string Retailer_Id, string Year)
        {
            List<CPBusinessEntity> obResResult = new List<CPBusinessEntity>();
            ClientResponse<List<CPBusinessEntity>> obClientResponse = new ClientResponse<List<CPBusinessEntity>>();
            try
            {
                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)objRC_MobileEntities).ObjectContext.CommandTimeout = 1000000;

                    // The call gives a result that is read once by AsEnumerable in the next
                    // statement. The rows are pulled while the context is still open.
                    var res = objRC_MobileEntities.usp_getCPBusinessPlanPieChartInfo(Retailer_Id, Year);
                    // An empty result gives a success reply with an empty list. Convert.ToString
                    // turns a null label or color into an empty string.
                    obResResult.AddRange(res.AsEnumerable().Select(item => new CPBusinessEntity()
                    {
                        ChemicalPesticide = Convert.ToString(item.ChemicalPesticide),
                        CPColor = Convert.ToString(item.CPColor),
                        ChemicalPercentage = item.Percentage
                    }).ToList());
                    obClientResponse.IsStatus = true;
                    obClientResponse.Response = obResResult;
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            return obClientResponse;
        }
        /// <summary>
        /// Builds bar-chart data for a retailer, year and group: target and achieved quantity per
        /// product, plus the colors for the two series.
        /// </summary>
        public ClientResponse<CPBusinessBarChartEntity> GetCPBusinessBarChartDetails(string Retailer_Id, string Year, string GroupName)
        {
            CPBusinessBarChartEntity obResResult = new CPBusinessBarChartEntity();
            ClientResponse<CPBusinessBarChartEntity> obClientResponse = new ClientResponse<CPBusinessBarChartEntity>();
            try
            {
                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)objRC_MobileEntities).ObjectContext.CommandTimeout = 1000000;

                    var res = objRC_MobileEntities.usp_getCPBusinessPlanBarChartInfo(Retailer_Id, Year, GroupName);
                    // Rows are appended to the entity's data list, so that list must already exist
                    // when the entity is constructed. Each row keeps its own unit.
                    obResResult.cPBusinessBarChartDataEntity.AddRange(res.AsEnumerable().Select(item => new CPBusinessBarChartDataEntity()
                    {
                        ProductName = Convert.ToString(item.ProductName),
                        TargetQuantity = item.Target_Quntity,
                        AchievedQuantity = item.Achieved_Quntity,
                        Unit = item.Unit
                    }).ToList());

                    // The series colors are fixed here rather than read from the database: blue
                    // for achieved, red for target.
                    obResResult.cPBusinessBarChartColorEntity.AchievedColor = "#0000FF";
                    obResResult.cPBusinessBarChartColorEntity.TargetColor = "#FF0000";

                    obClientResponse.IsStatus = true;
                    obClientResponse.Response = obResResult;
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            return obClientResponse;
        }
        /// <summary>
        /// Returns the years offered by the CP dashboard as nullable ints, in the order the
        /// procedure gives them.
        /// </summary>
        public ClientResponse<List<int?>> GetYearCPDashboard()
        {
            ClientResponse<List<int?>> obClientResponse = new ClientResponse<List<int?>>();
            List<int?> lstresult = new List<int?>();
            try
            {
                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)objRC_MobileEntities).ObjectContext.CommandTimeout = 1000000;
                    // Any null year the procedure returns stays in the list as null.
                    lstresult = objRC_MobileEntities.USP_SelectYearCPDashboard().ToList();

                    obClientResponse.IsStatus = true;
                    obClientResponse.Response = lstresult;
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            return obClientResponse;
        }

        /// <summary>
        /// Enrolls a retailer from a retail audit after checking required fields, the mobile number
        /// and the PIN code. The outcome comes from two output parameters: a message and the
        /// retailer id.
        /// </summary>
        public ClientResponse<string> RetailAuditRetailerEnrollment(RetailAuditRetailerEnrollment RetailAuditEnrollment)
        {
            log.Info("Method-RetailAuditRetailerEnrollment-Request" + JsonConvert.SerializeObject(RetailAuditEnrollment));
            ClientResponse<string> obClientResponse = new ClientResponse<string>();
            try
            {
                // Both output parameters start empty. The branches below decide the reply from
                // their string forms after the call.
                ObjectParameter message = new ObjectParameter("Message", string.Empty);
                ObjectParameter Retailer_ID = new ObjectParameter("ReturnRetailerId", string.Empty);

                // First_Name and Last_Name are not among the required fields.
                if (string.IsNullOrEmpty(RetailAuditEnrollment.Firm_Name) || string.IsNullOrEmpty(RetailAuditEnrollment.Primary_Mobile) ||
                  string.IsNullOrEmpty(RetailAuditEnrollment.PINCode) || string.IsNullOrEmpty(RetailAuditEnrollment.EnrollmentSource) ||
                  string.IsNullOrEmpty(RetailAuditEnrollment.EnrolledBy))
                {
                    // Validation failures set only ResponseMessage. IsStatus, ResponseCode and
                    // Response keep whatever values the ClientResponse constructor gives them.
                    obClientResponse.ResponseMessage = "Mandatory informations are missing.";
                }
                else
                {

                    //Mobile No Valid Check 
                    if (RetailAuditEnrollment.Primary_Mobile.Length != 10 || RetailAuditEnrollment.Primary_Mobile.Substring(0, 1).IndexOfAny(new char[] { '0', '1', '2', '3', '4' }) >= 0)
                    {
                        // A mobile number must be exactly 10 characters and must not start with 0
                        // to 4. For example, "6000000000" passes, while "4000000000" or a
                        // 9-character value fails. Characters after the first are not checked
                        // here.
                        obClientResponse.ResponseMessage = "Invalid Mobile No.";
                    }

                    //PIN Code Valid Check
                    else if (RetailAuditEnrollment.PINCode.Length != 6 || RetailAuditEnrollment.PINCode.Substring(0, 1) == "0")
                    {
                        // A PIN code must be exactly 6 characters and must not start with "0".
                        // Characters after the first are not checked here.
                        obClientResponse.ResponseMessage = "Invalid PIN code.";
                    }
                    else
                    {
                        // The output parameters are read after this context is disposed. Their
                        // values were already filled in by the procedure call.
                        using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                        {
                            objRC_MobileEntities.USP_RetailAuditRetailerEnrollment(RetailAuditEnrollment.Firm_Name, RetailAuditEnrollment.First_Name, RetailAuditEnrollment.Last_Name, RetailAuditEnrollment.Primary_Mobile,
                             RetailAuditEnrollment.PINCode, RetailAuditEnrollment.EnrollmentSource, RetailAuditEnrollment.EnrolledBy, message, Retailer_ID);
                        }

                        // A message of exactly "1" means the enrollment was created, and the new
                        // retailer id is returned as the Response.
                        if (message.Value.ToString() == "1")
                        {
                            obClientResponse.IsStatus = true;
                            obClientResponse.Response = Convert.ToString(Retailer_ID.Value);
                            obClientResponse.ResponseCode = ResponseCode.Success;
                            obClientResponse.ResponseMessage = "Success";
                        }
                        else if (Retailer_ID.Value.ToString().Length > 1)
                        {
                            // A returned id longer than one character on a non-"1" message means
                            // an existing retailer matched. That id is returned with
                            // RetailerAlreadyEnrolled and the procedure's message.
                            obClientResponse.IsStatus = false;
                            obClientResponse.Response = Retailer_ID.Value.ToString();
                            obClientResponse.ResponseCode = ResponseCode.RetailerAlreadyEnrolled;
                            obClientResponse.ResponseMessage = message.Value.ToString();
                        }
                        else if (Retailer_ID.Value.ToString().Length == 0 && !message.Value.ToString().Contains("PIN"))
                        {
                            // No id and a message without "PIN" is reported as
                            // MobileNumberNotAvlb. A DBNull output turns into an empty string
                            // through ToString, so it also lands here.
                            obClientResponse.IsStatus = false;
                            obClientResponse.Response = null;
                            obClientResponse.ResponseCode = ResponseCode.MobileNumberNotAvlb;
                            obClientResponse.ResponseMessage = message.Value.ToString();
                        }
                        else
                        {
                            // Catches what remains, such as a PIN-related message with no id, or
                            // an id of exactly one character. These get the enum's default code
                            // and the procedure's message.
                            obClientResponse.IsStatus = false;
                            obClientResponse.Response = null;
                            obClientResponse.ResponseCode = default(ResponseCode);
                            obClientResponse.ResponseMessage = message.Value.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-RetailAuditRetailerEnrollment-Exception : " + ex.Message);
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            log.Info("Method-RetailAuditRetailerEnrollment-Response" + JsonConvert.SerializeObject(obClientResponse));
            return obClientResponse;
        }

        /// <summary>
        /// Reads a retailer's PAN status, DOB status and firm types, then maps the PAN status to a
        /// message for the caller. For a rejected PAN, the message also includes the rejection
        /// reason.
        /// </summary>
        public ClientResponse<PanCardStatus> CheckRetailerDOBValid(string retailerId)
        {
            PanStatusList objPanStatusList = new PanStatusList();
            PanCardStatus objPanCardStatus = new PanCardStatus();
            ClientResponse<PanCardStatus> obClientResponse = new ClientResponse<PanCardStatus>();
            try
            {
                string status = string.Empty;
                string response = string.Empty;
                List<PanCardStatus> listPanCardStatus = new List<PanCardStatus>();

                using (RC_MobileEntities objRC_MobileEntities = new RC_MobileEntities())
                {
                    // The result is read only once, by the foreach below.
                    ObjectResult<USP_Check_RetailerDOB_Valid_Result> result = objRC_MobileEntities.USP_Check_RetailerDOB_Valid(retailerId);

                    // Each row overwrites the same objPanCardStatus, so with several rows the last
                    // row's values win.
                    foreach (USP_Check_RetailerDOB_Valid_Result items in result)
                    {
                        // FirmType is split on commas; a single value without a comma becomes a
                        // one-item array.
                        if (items.FirmType is string)
                        {
                            // FirmType is split on commas without trimming, so "A, B" gives "A"
                            // and " B". A null FirmType fails the is-string test and leaves
                            // FirmType unset.
                            string[] strSplit = items.FirmType.Split(new string[] { "," }, StringSplitOptions.None);
                            objPanCardStatus.FirmType = strSplit;
                        }
                        objPanCardStatus.PanStatus = items.PanStatus;
                        objPanCardStatus.DobStatus = items.dobStatus;
                    }

                    // This comparison is exact, while the switch below upper-cases first. A status
                    // such as "Rejected" therefore skips the reason lookup and reaches the
                    // rejected message with an empty reason.
                    if (objPanCardStatus.PanStatus == "REJECTED")
                    {
                        // If the reason procedure returns several values, the last one is used.
                        ObjectResult<string> Status = objRC_MobileEntities.USP_Check_RetailerREJECT_STATUS(retailerId);
                        foreach (string value in Status)
                        {
                            status = Convert.ToString(value);
                        }
                    }
                }

                // A missing retailer or an empty status gives a failure reply with the enum's
                // default code.
                if (string.IsNullOrEmpty(objPanCardStatus.PanStatus))
                {
                    obClientResponse.IsStatus = false;
                    obClientResponse.Response = null;
                    obClientResponse.ResponseCode = default(ResponseCode);
                    obClientResponse.ResponseMessage = "Something, went wrong, please try after again.";
                }
                else
                {
                    string res = "SUCCESS";
                    // The matching ignores case, for example "verified" selects the VERIFIED text.
                    switch (objPanCardStatus.PanStatus.ToUpper())
                    {
                        case "REJECTED":
                            res = "The PAN details are rejected because " + status + ". Please correct and update again. Kindly contact on our Helpline no. 1800 555 0100 for query.";
                            break;
                        case "RECEIVED":
                            res = "Thank you! Your PAN details are submitted for validation. Please come back and check after 48 hours.";
                            break;
                        case "NOTSUBMITTED":
                            res = "Please update your PAN and provide PAN copy. PAN Details are mandatory to redeem point.";
                            break;
                        case "DISABLE":
                            res = "Points Redemption is currently inactive.";
                            break;
                        case "VERIFIED":
                            res = "Your PAN details are already validated. Updating them will require the approval again and redemption will be blocked. Are you sure you want to continue?.";
                            break;
                        // An unmatched status still leads to a success reply below, with this
                        // generic text as ResponseMessage.
                        default:
                            res = "Some thing went wrong!!!";
                            break;
                    }

                    // For every known status the reply is a success: ResponseMessage carries the
                    // status-specific text and Response carries the PAN, DOB and firm-type values.
                    obClientResponse.IsStatus = true;
                    obClientResponse.Response = objPanCardStatus;
                    obClientResponse.ResponseCode = ResponseCode.Success;
                    obClientResponse.ResponseMessage = res;
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-CheckRetailerDOBValid-Exception : " + ex.Message);
                obClientResponse.IsStatus = false;
                obClientResponse.ResponseCode = ResponseCode.Failure;
                obClientResponse.ResponseMessage = ex.ToString();
                obClientResponse.Response = null;
            }
            return obClientResponse;
        }
    }
}
