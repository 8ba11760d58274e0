/*
 * Loads a retailer's master record with its product volumes and documents. It also reads two app
 * settings, checks whether a field value is already used, submits change, cancel and
 * payment-detail requests, and moves points from the local balance to an external points service.
 * Reads go from stored procedures and views of RC_MobileEntities into service entities wrapped in
 * ClientResponse. Write requests call a stored procedure and judge the outcome from a Message
 * output parameter. TransferPointToPayback first validates the balance and card, then deducts
 * points, sends one earn transaction per deducted row, records each outcome, and tries to undo the
 * deduction or the earn when a later step fails. Errors in this part use ResponseCode.Error rather
 * than Failure.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using log4net;
using log4net.Repository.Hierarchy;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;

namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        /// <summary>
        /// Builds one RetailerMasterDetails from three procedures that share one context: the
        /// master row, then product volumes, then documents. When the master procedure returns no
        /// row, volumes and documents are not queried, and a Success response carries an empty
        /// RetailerMasterDetails.
        /// </summary>
        public ClientResponse<RetailerMasterDetails> GetRetailerMasterDetails(string RetailerID)
        {
            ClientResponse<RetailerMasterDetails> _client = new ClientResponse<RetailerMasterDetails>();
            RetailerMasterDetails _List = new RetailerMasterDetails();
            try
            {
                var result = new USP_GetRetailerMasterDetails_Result();
                using (var dc = new RC_MobileEntities())
                {
                    dc.Database.CommandTimeout = 1000000;
                    // SingleOrDefault throws InvalidOperationException if the procedure returns
                    // more than one row, which ends in an Error response.
                    result = dc.USP_GetRetailerMasterDetails(RetailerID).SingleOrDefault();
                    if (result != null)
                    {
                        // A null annual turnover is reported as 0, so callers cannot tell a
                        // missing value from zero.
                        _List.annual_Turnover = result.annual_Turnover == null ? 0 : result.annual_Turnover;
                        _List.CreatedBy = result.CreatedBy;
                        // Timestamps become text in MM-dd-yyyy form with a 12-hour clock and an
                        // AM/PM marker. The nullable date fields below become an empty string when
                        // null instead of being formatted.
                        _List.CreatedOn = Convert.ToDateTime(result.CreatedOn).ToString("MM-dd-yyyy hh:mm tt");
                        _List.existing_Dist_Other_Company = result.existing_Dist_Other_Company;
                        _List.firm_Name = result.firm_Name;
                        _List.first_Name = result.first_Name;
                        _List.last_Name = result.last_Name;
                        _List.Modifiedby = Convert.ToString(result.Modifiedby);
                        _List.ModifiedOn = result.ModifiedOn == null ? "" : Convert.ToDateTime(result.ModifiedOn).ToString("MM-dd-yyyy hh:mm tt");
                        _List.PAN_Number = result.PAN_Number;
                        _List.pesticide_Number = result.pesticide_Number;
                        // Validity and expiry dates keep only the day, as MM-dd-yyyy.
                        _List.pesticideValidityDate = result.pesticideValidityDate == null ? "" : Convert.ToDateTime(result.pesticideValidityDate).ToString("MM-dd-yyyy");
                        _List.seed_Licence_No = result.seed_Licence_No;
                        _List.seed_Licence_Expiry = result.seed_Licence_Expiry == null ? "" : Convert.ToDateTime(result.seed_Licence_Expiry).ToString("MM-dd-yyyy");
                        _List.pinCode = result.pinCode;
                        _List.preferred_Distributor1 = result.preferred_Distributor1;
                        _List.preferred_Distributor2 = result.preferred_Distributor2;
                        _List.primary_Mobile = result.primary_Mobile;
                        _List.retailer_Status = result.retailer_Status;
                        // retailer_DoB is text, so both null and empty give an empty string. Any
                        // other value is parsed by Convert.ToDateTime with the current culture,
                        // and text it cannot parse throws FormatException and fails the whole
                        // call.
                        _List.retailer_DoB = result.retailer_DoB == null || result.retailer_DoB == "" ? "" : Convert.ToDateTime(result.retailer_DoB).ToString("MM-dd-yyyy");
                        _List.retailer_id = result.retailer_id;
                        _List.shop_Address1 = result.shop_Address1;
                        _List.shop_Address2 = result.shop_Address2;
                        _List.marital_Status = result.marital_Status;
                        _List.wed_aniversary = result.wed_aniversary == null ? "" : Convert.ToDateTime(result.wed_aniversary).ToString("MM-dd-yyyy");
                        _List.identity_Number = result.identity_Number;
                        _List.lOB = result.LOB;
                        _List.govt_Proof = result.govt_Proof;
                        _List.bp_lati = result.bp_lati;
                        _List.bp_long = result.bp_long;
                        _List.enrollmentSource = result.enrollmentSource;
                        _List.CPRetailerID = result.CPRetailerID;
                        _List.SEEDRetailerID = result.SEEDRetailerID;
                        _List.Retailer_Profile = result.Retailer_Profile;
                        _List.govt_Proof_Document = result.govt_Proof_Document;
                        _List.PL_Document = result.PL_Document;
                        _List.SL_Document = result.SL_Document;
                        _List.AgentRemarks = result.AgentRemarks;
                        _List.SIORemarks = result.SIORemarks;
                        _List.TBLRemarks = result.TBLRemarks;
                        _List.SIO = result.sio_name;
                        _List.TSM = result.tsm_name;
                        _List.CPSubTerritoryCode = result.CP_SubTerritoryCode;
                        _List.SEEDSubTerritoryCode = result.SEED_SubTerritoryCode;
                        // The value is narrowed to Int16 before widening to Int32, so anything
                        // outside -32768 to 32767 throws OverflowException and the call returns
                        // Error.
                        _List.Verification_Code = Convert.ToInt32(Convert.ToInt16(result.Verification_Code));
                        _List.govtType = result.govtType;
                        _List.IsWhatsApp = result.IsWhatsApp;
                        _List.IsWhatsAppPop = result.IsWhatsAppPop;
                        _List.Email = result.Email;
                        _List.IsNewRetailer = result.IsNewRetailer;
                        _List.SEED_Pref_Dist1 = result.SEED_Pref_Dist1;
                        _List.SEED_Pref_Dist2 = result.SEED_Pref_Dist2;
                        _List.SEED_Pref_Dist3 = result.SEED_Pref_Dist3;
                        _List.SEED_Pref_Dist_Name1 = result.SEED_Pref_Dist_Name1;
                        _List.SEED_Pref_Dist_Name2 = result.SEED_Pref_Dist_Name2;
                        _List.SEED_Pref_Dist_Name3 = result.SEED_Pref_Dist_Name3;
                        _List.CPSubTerritoryName = result.CP_TerritoryName;
                        _List.IsGPay = result.IsGPay;
                        _List.GooglePayNo = result.GooglePayNo;

                        _List.UPI_TYPE_firm = result.UPI_TYPE_firm;
                        _List.UPI_TYPE_Personal = result.UPI_TYPE_Personal;
                        _List.UPI_ID_firm = result.UPI_ID_firm;
                        _List.UPI_ID_personal = result.UPI_ID_personal;

                        _List.IsSEEDScan = result.IsSEEDScan;

                        //Get Product Volume
                        List<RetailerVolume> _RetailerVolume = new List<RetailerVolume>();
                        dc.Database.CommandTimeout = 1000000;
                        // Each volume row becomes a RetailerVolume, and a null ProductQuantity is
                        // read as 0.
                        List<USP_GetRetailerMasterPCVolumn_Result> _ListVolumn = dc.USP_GetRetailerMasterPCVolumn(RetailerID).ToList();
                        _RetailerVolume.AddRange(_ListVolumn.AsEnumerable().Select(item => new RetailerVolume
                        {
                            VolumeType = item.VolumeType,
                            ProductName = item.ProductName,
                            ProductQuantity = (item.ProductQuantity == null ? 0 : Convert.ToDecimal(item.ProductQuantity))
                        }).ToList());
                        _List.RetailerVolume = _RetailerVolume;

                        //Get Document 
                        List<RetailerDocuments> _RetailerDocument = new List<RetailerDocuments>();
                        dc.Database.CommandTimeout = 1000000;
                        // CreatedOn is reduced to its date in MM-dd-yyyy form. URL, DocType and
                        // Source are copied.
                        List<USP_GetRetailerMasterDocumentList_Result> _ListDocumentList = dc.USP_GetRetailerMasterDocumentList(RetailerID).ToList();
                        _RetailerDocument.AddRange(_ListDocumentList.AsEnumerable().Select(item => new RetailerDocuments
                        {
                            URL = item.URL,
                            DocumentType = item.DocType,
                            Source = item.Source,
                            Date = Convert.ToDateTime(item.CreatedOn).ToString("MM-dd-yyyy")
                        }).ToList());
                        _List.RetailerDocument = _RetailerDocument;
                    }
                }
                _client.IsStatus = true;
                _client.Response = _List;
                _client.ResponseCode = ResponseCode.Success;
                _client.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                // The partially filled record is discarded; an exception anywhere above returns a
                // null Response.
                _client.IsStatus = false;
                _client.ResponseCode = ResponseCode.Error;
                _client.ResponseMessage = ex.ToString();
                _client.Response = null;
            }
            return _client;
        }
        /// <summary>
        /// Reads the help-desk email and toll-free number from VW_RC_App_Field_Values by field
        /// name. Each lookup expects exactly one row. A missing row makes SingleOrDefault return
        /// null, so reading Field_Value throws; a repeated field name makes SingleOrDefault throw.
        /// Either way the caller gets Error with a null Response.
        /// </summary>
        public ClientResponse<AppFields> GetAppFields()
        {
            AppFields _List = new AppFields();
            ClientResponse<AppFields> _client = new ClientResponse<AppFields>();
            try
            {
                using (var dc = new RC_MobileEntities())
                {
                    dc.Database.CommandTimeout = 1000000;
                    _List.HelpDeskEmail = dc.VW_RC_App_Field_Values.Where(x => x.Field_Name == "HelpdeskEmailID").SingleOrDefault().Field_Value;
                    _List.TollFree = dc.VW_RC_App_Field_Values.Where(x => x.Field_Name == "TollFree").SingleOrDefault().Field_Value;
                    _client.IsStatus = true;
                    _client.Response = _List;
                    _client.ResponseCode = ResponseCode.Success;
                    _client.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                _client.IsStatus = false;
                _client.ResponseCode = ResponseCode.Error;
                _client.ResponseMessage = ex.ToString();
                _client.Response = null;
            }
            return _client;
        }
        /// <summary>
        /// Asks USP_CheckDuplicateRetailerFields whether fieldValue is already used for the field
        /// kind chosen by fieldType. The answer comes back only through the Status and Result
        /// output parameters, not as a result set.
        /// </summary>
        public ClientResponse<RetailerDocumentUnique> CheckRetailerDocumentUnique(int fieldType, string fieldValue)
        {
            AppFields _List = new AppFields();
            ClientResponse<RetailerDocumentUnique> _client = new ClientResponse<RetailerDocumentUnique>();
            try
            {
                // Both output parameters are string-typed because of their initial values, and the
                // procedure overwrites them when it runs.
                ObjectParameter status = new ObjectParameter("Status", "0");
                ObjectParameter result = new ObjectParameter("Result", "");
                RetailerDocumentUnique _RDU = new RetailerDocumentUnique();
                using (var dc = new RC_MobileEntities())
                {
                    dc.USP_CheckDuplicateRetailerFields(fieldType, fieldValue, result, status);
                }
                // The outputs are read after the context is disposed; they were filled in when the
                // procedure call returned. Status is parsed by Convert.ToBoolean, so a value it
                // cannot parse lands in the catch block as Error.
                _RDU.Status = Convert.ToBoolean(status.Value);
                _RDU.Message = result.Value.ToString();
                _client.IsStatus = true;
                _client.Response = _RDU;
                _client.ResponseCode = ResponseCode.Success;
                _client.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _client.IsStatus = false;
                _client.ResponseCode = ResponseCode.Error;
                _client.ResponseMessage = ex.ToString();
                _client.Response = null;
            }
            return _client;
        }
        /// <summary>
        /// Submits a preferred-distributor change for a retailer through
        /// USP_UpdatePreferredDistributorChangeRequest, passing retailer ID, distributor code and
        /// distributor type. The request and the final response are both logged as JSON.
        /// </summary>
        public ClientResponse<string> PreferredDistributorChangeRequest(PreDistRequest _AE)
        {
            log.Info("Method-PreferredDistributorChangeRequest-Request" + JsonConvert.SerializeObject(_AE));
            ClientResponse<string> _List = new ClientResponse<string>();
            try
            {
                ObjectParameter result = new ObjectParameter("Message", "");
                using (var dc = new RC_MobileEntities())
                {
                    dc.USP_UpdatePreferredDistributorChangeRequest(_AE.RetailerId, _AE.DistCode, _AE.DistType, result);
                }
                // The Message output decides the outcome. An empty text means the request was not
                // stored and gives Error with an empty ResponseMessage and a null Response. Any
                // other text is returned as Response with Success.
                if (result.Value.ToString().Length == 0)
                {
                    log.Info("Method-PreferredDistributorChangeRequest-Insert fail");
                    _List.IsStatus = false;
                    _List.Response = null;
                    _List.ResponseCode = ResponseCode.Error;
                    _List.ResponseMessage = result.Value.ToString();
                }
                else
                {
                    log.Info("Method-PreferredDistributorChangeRequest-Insert success");
                    _List.IsStatus = true;
                    _List.Response = Convert.ToString(result.Value);
                    _List.ResponseCode = ResponseCode.Success;
                    _List.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, while the full exception text goes back in
                // ResponseMessage.
                log.Info("Method-PreferredDistributorChangeRequest-Exception : "+ ex.Message);
                _List.IsStatus = false;
                _List.ResponseCode = ResponseCode.Error;
                _List.ResponseMessage = ex.ToString();
                _List.Response = null;
            }
            log.Info("Method-PreferredDistributorChangeRequest-Response" + JsonConvert.SerializeObject(_List));
            return _List;
        }
        /// <summary>
        /// Cancels a retailer's pending master request through USP_CancleRetailerMasterRequest.
        /// Unlike the other request methods here, the Message output is not checked. Any call that
        /// does not throw is reported as Success, with Message, possibly empty, as Response.
        /// </summary>
        public ClientResponse<string> CancleRetailerMasterRequest(string RetailerID)
        {
            log.Info("Method-CancleRetailerMasterRequest-Request : " + RetailerID);
            ClientResponse<string> _List = new ClientResponse<string>();
            try
            {
                ObjectParameter result = new ObjectParameter("Message", "");
                using (var dc = new RC_MobileEntities())
                {
                    dc.USP_CancleRetailerMasterRequest(RetailerID, result);
                }
                log.Info("Method-CancleRetailerMasterRequest-Insert success");            
                _List.IsStatus = true;
                _List.Response = Convert.ToString(result.Value);
                _List.ResponseCode = ResponseCode.Success;
                _List.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                log.Info("Method-CancleRetailerMasterRequest-Exception : " + ex.Message);
                _List.IsStatus = false;
                _List.ResponseCode = ResponseCode.Error;
                _List.ResponseMessage = ex.ToString();
                _List.Response = null;
            }
            log.Info("Method-PreferredDistributorChangeRequest-Response" + JsonConvert.SerializeObject(_List));
            return _List;
        }
        /// <summary>
        /// Stores a retailer's IsWhatsApp flag and payment details (IsGPay, GooglePayNo, firm and
        /// personal UPI types and IDs) in one call to USP_UpdateRetailerWhatsApp. As with the other
        /// request methods, an empty Message output means failure.
        /// </summary>
        public ClientResponse<string> UpdateRetailerWhatsApp(RetailerWhatsUpEntiry _AE)
        {
            log.Info("Method-UpdateRetailerWhatsApp-Request" + JsonConvert.SerializeObject(_AE));
            ClientResponse<string> _List = new ClientResponse<string>();
            try
            {
                ObjectParameter result = new ObjectParameter("Message", "");
                using (var dc = new RC_MobileEntities())
                {
                    dc.USP_UpdateRetailerWhatsApp(_AE.RetailerID, _AE.IsWhatsApp, _AE.RequestType, _AE.IsGPay , _AE.GooglePayNo, _AE.UPI_TYPE_firm, _AE.UPI_TYPE_Personal, _AE.UPI_ID_firm, _AE.UPI_ID_personal, result);
                }
                // On failure and on exception, Response holds user-facing text instead of null,
                // unlike the other request methods in this class.
                if (result.Value.ToString().Length == 0)
                {
                    log.Info("Method-UpdateRetailerWhatsApp-Insert fail");
                    _List.IsStatus = false;
                    _List.Response = "Failed";
                    _List.ResponseCode = ResponseCode.Error;
                    _List.ResponseMessage = "Failed";
                }
                else
                {
                    // When the flag is set and RequestType is 1, RetailerModel.WhatsAppOPT is
                    // called with "YES" after the database update. If that call throws, the catch
                    // block returns Error although the update has already been stored.
                    if (_AE.IsWhatsApp && _AE.RequestType == 1)
                    {
                        RetailerModel.WhatsAppOPT(_AE.mobileNo, _AE.RetailerID, "YES");
                    }
                        log.Info("Method-UpdateRetailerWhatsApp-Insert success");
                    _List.IsStatus = true;
                    _List.Response = Convert.ToString(result.Value);
                    _List.ResponseCode = ResponseCode.Success;
                    _List.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-UpdateRetailerWhatsApp-Exception : " + ex.Message);
                _List.IsStatus = false;
                _List.ResponseCode = ResponseCode.Error;
                _List.ResponseMessage = ex.ToString();
                _List.Response = "Something, went wrong, please try after again.";
            }
            log.Info("Method-UpdateRetailerWhatsApp-Response" + JsonConvert.SerializeObject(_List));
            return _List;
        }

        /// <summary>
        /// Moves a retailer's points to an external points service in two phases. Phase one only
        /// decides valid: it needs a positive Points value, an available balance above zero and a
        /// non-empty card value. Phase two deducts points through USP_LanvolixPointsDeduction and
        /// sends and records an earn transaction for each returned row. Any failure after the
        /// deduction tries to give the points back. The returned _client reflects the last row
        /// processed, because each row overwrites it.
        /// </summary>
        public ClientResponse<string> TransferPointToPayback(TransferPointsToPayback point)
        {
            log.Info("Method-TransferPointToPayback-Request" + JsonConvert.SerializeObject(point));
            ClientResponse<string> _client = new ClientResponse<string>();
            string privateKey = string.Empty;
            string PartnerAuthKey = string.Empty;
            string MerchantId = string.Empty;
            string TerminalId = string.Empty;
            string Channel = string.Empty;
            string Classification = string.Empty;
            string AuthNumber = string.Empty;
            // TransferId links the deduction, every per-row record and any revert for this call.
            // It is built from a fixed prefix, the current time as ddMMyyyyHHmmss, and five
            // characters from PBAPIConsumption.GetUniqueKey(5).
            string TransferId = "ROOTS_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + PBAPIConsumption.GetUniqueKey(5);
            string PBPoints = string.Empty;
            bool valid = false;
            string ServiceNo = string.Empty;
            // IsEarnCredited tells whether the row being processed has already been credited
            // externally. It is reset for each row, and the catch block reads it to decide whether
            // to revert.
            bool IsEarnCredited = false;
            try
            {
                // Zero or negative points are rejected before any database call, and valid stays
                // false.
                if (string.IsNullOrEmpty(point.Points.ToString()) || point.Points <= 0)
                {
                    _client.IsStatus = false;
                    _client.ResponseCode = ResponseCode.Error;
                    _client.ResponseMessage = "Failed";
                    _client.Response = "Please enter correct PAYBACK point.";
                    valid = false;
                }
                else if (!string.IsNullOrEmpty(point.Points.ToString()) || point.Points > 0)
                {
                    using (var dc = new RC_MobileEntities())
                    {
                        // record is the retailer's available balance: null means no retailer
                        // found, 0 means nothing to transfer. Both set a failure message but do
                        // not skip the card lookup below, which can overwrite that message.
                        var record = dc.USP_SelectLanvolixAvailablePoints(point.Retailer_id).SingleOrDefault();
                        if (record != null)
                        {
                            if (record == 0)
                            {
                                _client.IsStatus = false;
                                _client.ResponseCode = ResponseCode.Error;
                                _client.ResponseMessage = "Failed";
                                _client.Response = "Retaler has insufficient Lanvolix ROOTS points.";
                                valid = false;
                            }
                        }
                        else
                        {
                            _client.IsStatus = false;
                            _client.ResponseCode = ResponseCode.Error;
                            _client.ResponseMessage = "Failed";
                            _client.Response = "Retailer Details are not found.";
                            valid = false;
                        }
                        // pbres is the retailer's card value. Only a non-empty value sets valid,
                        // and then to record > 0, where a null record also compares false. For
                        // example, a balance of 120 with a card gives valid true. A balance of 0
                        // with a card gives false, and the insufficient-points message stays in
                        // _client.
                        var pbres = dc.USP_GetRetailerDetailerForPointsTransfer(point.Retailer_id).SingleOrDefault();
                        if (pbres != null)
                        {
                            if (string.IsNullOrEmpty(pbres))
                            {
                                _client.IsStatus = false;
                                _client.Response = "PAYBACK Card for this retailer is not available or disabled";
                                _client.ResponseCode = ResponseCode.PBNotAvailable;
                                _client.ResponseMessage = "Failed";
                                valid = false;
                            }
                            else { valid = record > 0; }
                        }
                        else if (pbres == null)
                        {
                            _client.IsStatus = false;
                            _client.Response = "PAYBACK Card for this retailer is not available or disabled";
                            _client.ResponseCode = ResponseCode.PBNotAvailable;
                            _client.ResponseMessage = "Failed";
                            valid = false;
                        }
                    }
                }                
                if (valid)
                {
                    using (var dc = new RC_MobileEntities())
                    {                       
                        // The deduction procedure takes the requested Points, the literal 1, the
                        // type "Earn" and TransferId. It returns one row per deduction, each with
                        // its own merchant, terminal, channel, card, keys and deducted points. No
                        // rows means a revert with an empty ServiceNo and a "not found" response.
                        var detailer= dc.USP_LanvolixPointsDeduction(point.Retailer_id, point.Points, 1, "Earn", TransferId).ToList();
                        if (detailer.Count > 0)
                        {
                            foreach (var item in detailer)
                            {
                                IsEarnCredited = false;
                                // One timestamp string is used as both the transaction and the
                                // settlement date. 'T' is not a .NET format specifier, so it is
                                // copied literally, giving the yyyy-MM-ddTHH:mm:ss shape.
                                var dt = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss");
                                string txnSettlementDate = dt;
                                string txnDateTime = dt;
                                MerchantId = item.LMID;
                                TerminalId = item.LTID;
                                Channel = item.TxnChannel;
                                Classification = item.TxnClassificationCode;
                                AuthNumber = item.CardNo;
                                privateKey = item.PrivateKey;
                                PartnerAuthKey = item.PartnerAuthKey;
                                PBPoints = item.PointsDeducted.ToString();
                                ServiceNo = item.SD;
                                // Uid serves as both the partner UID and the invoice number. Its
                                // 't' marker sets it apart from the 'r' invoice numbers built for
                                // reversals below.
                                string Uid = "Lanvolix_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "t" + PBAPIConsumption.GetUniqueKey(5);
                                string txnInvoiceNumber = Uid;
                                // The payload joins card number, invoice, merchant, Uid, channel,
                                // classification, date-time, points, settlement date, the invoice
                                // again and terminal, in that order. The authorization key is
                                // computed over it, so the values set on the request below must
                                // match those that went into the payload.
                                string payload = AuthNumber + txnInvoiceNumber + MerchantId + Uid + Channel + Classification + txnDateTime + PBPoints + txnSettlementDate + txnInvoiceNumber + TerminalId;

                                PBEncryptionDecryption objEncDec = new PBEncryptionDecryption();
                                string authorizationKey = objEncDec.getPartnerAuthoriationKey(MerchantId, payload, privateKey, PartnerAuthKey);

                                PBAPIConsumption pBAPIConsumption = new PBAPIConsumption();
                                CreateEarnTransactionRequest request = new CreateEarnTransactionRequest();
                                MemberAuthenticationCreateEarn obj = new MemberAuthenticationCreateEarn();
                                obj.AuthenticationNumber = AuthNumber;
                                request.MemberAuthentication = obj;
                                request.PartnerAuthorizationKey = authorizationKey;
                                request.TxnMerchantId = MerchantId;
                                request.TxnTerminalId = TerminalId;
                                request.PartnerUId = Uid;
                                request.TxnInvoiceNumber = txnInvoiceNumber;
                                request.TxnPoints = PBPoints;
                                request.TxnClassificationCode = Classification;
                                request.TxnChannel = Channel;
                                request.TxnDateTime = txnDateTime;
                                request.TxnSettlementDate = txnSettlementDate;
                                request.AdditionalInfoForDisplay = txnInvoiceNumber;
                                // Status 1 means the earn was accepted, 0 a reported fault with a
                                // FaultCode, and any other value an unexpected result. Every path
                                // other than 1 reverts this row's local deduction.
                                CreateEarnTransactionResponse response = pBAPIConsumption.InvokeCreateEarnTransaction(request, point.Retailer_id);
                                if (response.Status == 1)
                                {
                                    IsEarnCredited = true;
                                    ObjectParameter status = new ObjectParameter("Status", 0);
                                    using (var dcs = new RC_MobileEntities())
                                    {
                                        // The transfer is recorded as an "Earn" row with the card,
                                        // points, Uid, mode, service number, merchant, terminal
                                        // and TransferId. The procedure reports through the Status
                                        // output.
                                        dcs.USP_Insert_PB_PointsTransferDetails(point.Retailer_id, AuthNumber, Convert.ToInt32(PBPoints), "Earn", Uid, point.Mode, 1, item.SD, item.LMID, item.LTID, TransferId, string.Empty, status);
                                    }
                                    // Status 0 means the record was not stored, which starts the
                                    // undo. First the credited earn is reversed externally under a
                                    // fresh 'r' invoice number. A "Reverse" row is recorded only
                                    // if that worked, and the local points are given back only
                                    // then, so they return only once the external credit has been
                                    // taken back.
                                    if (Convert.ToInt16(status.Value) == 0)
                                    {
                                        bool reversed;
                                        using (var dcs = new RC_MobileEntities())
                                        {
                                            string txnInvoiceNumberReverse = "Lanvolix_" + DateTime.Now.ToString("ddMMyyyyHHmmss") + "r" + PBAPIConsumption.GetUniqueKey(5);
                                            reversed = ReverseRetailerPointsFromPayback(point.Retailer_id, response, privateKey, PartnerAuthKey, txnInvoiceNumberReverse);
                                            if (reversed)
                                                dcs.USP_Insert_PB_PointsTransferDetails(point.Retailer_id, AuthNumber, Convert.ToInt32(PBPoints), "Reverse", Uid, point.Mode, 1, item.SD, item.LMID, item.LTID, TransferId, txnInvoiceNumberReverse, status);
                                        }
                                        if (reversed)
                                            RevertDedustedPoints(point.Retailer_id, ServiceNo, 1, TransferId);
                                        _client.IsStatus = false;
                                        _client.ResponseCode = ResponseCode.Error;
                                        _client.ResponseMessage = "Failed";
                                        _client.Response = "Something went wrong, please try after sometime.";
                                    }
                                    else
                                    {
                                        _client.IsStatus = true;
                                        _client.Response = "Points are transferred to PAYBACK Successfully.";
                                        _client.ResponseCode = ResponseCode.Success;
                                        _client.ResponseMessage = "Success";
                                    }
                                }
                                else if (response.Status == 0)
                                {
                                    RevertDedustedPoints(point.Retailer_id, ServiceNo, 1, TransferId);
                                    // Fault code PBEXT_CET_0003 maps to PBNotAvailable with a
                                    // card-missing message. Every other fault gets the generic
                                    // retry message.
                                    if (response.FaultCode == "PBEXT_CET_0003")
                                    {
                                        _client.IsStatus = false;
                                        _client.Response = "PAYBACK Card for this retailer is not available";
                                        _client.ResponseCode = ResponseCode.PBNotAvailable;
                                        _client.ResponseMessage = "Failed";
                                    }
                                    else
                                    {
                                        _client.IsStatus = false;
                                        _client.ResponseCode = ResponseCode.Error;
                                        _client.ResponseMessage = "Failed";
                                        _client.Response = "Something went wrong, please try after sometime.";
                                    }
                                }
                                else
                                {
                                    RevertDedustedPoints(point.Retailer_id, ServiceNo, 1, TransferId);
                                    _client.IsStatus = false;
                                    _client.ResponseCode = ResponseCode.Error;
                                    _client.ResponseMessage = "Failed";
                                    _client.Response = "Something went wrong, please try after sometime.";
                                }
                            }
                        }
                        else
                        {
                            // ServiceNo is still empty here because no row was processed, so the
                            // revert is keyed only by retailer and TransferId.
                            RevertDedustedPoints(point.Retailer_id, ServiceNo, 1, TransferId);
                            _client.IsStatus = false;
                            _client.ResponseCode = ResponseCode.Error;
                            _client.ResponseMessage = "Failed";
                            _client.Response = "Retailer Details are not found.";
                        }
                    }
                }                
            }
            catch (Exception Ex)
            {
                // The current row's points are not put back once PAYBACK has credited them.
                if (!IsEarnCredited)
                    RevertDedustedPoints(point.Retailer_id, ServiceNo, 1, TransferId);
                // The log line names the retailer and gives only the exception message; the full
                // exception text goes to ResponseMessage.
                log.Info("Method-TransferPointToPayback-(Retailer_ID" + point.Retailer_id + ")Exception :" + Ex.Message);
                _client.IsStatus = false;
                _client.ResponseCode = ResponseCode.Error;
                _client.ResponseMessage = Ex.ToString();
                _client.Response = "Something went wrong, please try after sometime.";
            }
            log.Info("Method-TransferPointToPayback-Response(Retailer_ID"+ point.Retailer_id + ")" + JsonConvert.SerializeObject(_client));
            return _client;
        }
    }
}
