/*
 * Serves retailer profile requests through the RC_MobileEntities stored procedures. It reads PAN
 * and firm details, saves a date of birth with a PAN document, lists states for farmer data, saves
 * farmer records as XML, and builds a CEP dashboard. Each public method opens its own context in a
 * using block and wraps the outcome in a ClientResponse. Exceptions inside the try blocks become
 * an InternalServerError response rather than being thrown. The date-of-birth save copies the
 * uploaded document into the documents folder, guarded by IsUnderFolder, before calling the update
 * procedure. Only a Result of 1 from that procedure triggers the profile push, the QC call and a
 * success reply.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using System.Data.Entity.Core;
using RalteVio.Entities.ServiceEntities;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Web;
using System.Web.Hosting;


namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        /// <summary>
        /// One logger, named after the declaring type, is shared by every method of the class.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Tells whether fullPath lies inside baseFolder by a prefix match on the normalised base,
        /// ignoring case. The added trailing separator stops a sibling such as
        /// /app/RetailerDocumentsOld from matching the base /app/RetailerDocuments. fullPath is
        /// expected to be resolved already by Path.GetFullPath, so Temp/../x has become /app/x and
        /// fails the check.
        /// </summary>
        private static bool IsUnderFolder(string baseFolder, string fullPath)
        {
            string root = Path.GetFullPath(baseFolder);
            if (!root.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                root += Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }


        #region[DOB Validate]
        /// <summary>
        /// Loads PAN and firm details for one retailer. Each returned row overwrites the previous
        /// values, so the last row wins. With no rows, PanNumber stays null and the not-submitted
        /// branch below fills in empty strings. Both outcomes report Success and differ only in
        /// ResponseMessage.
        /// </summary>
        public ClientResponse<MyPenDetails> MyPanCardDetails(string retailerId)
        {
            MyPenDetails MyPenDetails_ = new MyPenDetails();
            ClientResponse<MyPenDetails> res = new ClientResponse<MyPenDetails>();
            try
            {
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    // A missing environment key throws here and ends in the catch, which returns
                    // InternalServerError with the exception text.
                    string environment = ConfigurationManager.AppSettings["environment"].ToString().ToUpper();

                    ObjectResult<spGetMyPanCardDetailsNew_Result1> res1 = dbcontx1.spGetMyPanCardDetailsNew(retailerId, environment);
                    foreach (var item in res1)
                    {
                        // FirmType is split on commas; a single firm type with no comma becomes a
                        // one-item array.
                        if (item.FirmType != null)
                        {
                            // StringSplitOptions.None keeps empty entries, so "A,,B" gives three
                            // items including an empty string. A later row with a null FirmType
                            // leaves the earlier array in place.
                            string[] strFirmTypes = item.FirmType.Split(new string[] { "," }, StringSplitOptions.None);
                            MyPenDetails_.FirmType = strFirmTypes;
                        }
                        MyPenDetails_.PanNumber = item.pan_number;
                        // A row without a PAN also blanks the firm fields, so firm data is never
                        // returned without a PAN.
                        if (string.IsNullOrEmpty(MyPenDetails_.PanNumber))
                        {
                            MyPenDetails_.PanNumber = string.Empty;
                            MyPenDetails_.FirmName = string.Empty;
                            MyPenDetails_.PAN_DOC_URL = string.Empty;
                            MyPenDetails_.Firm_Service = string.Empty;

                        }
                        else
                        {
                            MyPenDetails_.FirmName = item.firm_name;
                            MyPenDetails_.PAN_DOC_URL = item.PAN_DOC_URL;
                            MyPenDetails_.Firm_Service = item.Firm_Service;
                        }
                    }

                    // Repeats the blanking for the no-row case, where the loop never ran and the
                    // fields are still null.
                    if (string.IsNullOrEmpty(MyPenDetails_.PanNumber))
                    {
                        MyPenDetails_.PanNumber = string.Empty;
                        MyPenDetails_.FirmName = string.Empty;
                        MyPenDetails_.PAN_DOC_URL = string.Empty;
                        MyPenDetails_.Firm_Service = string.Empty;
                        res.IsStatus = true;
                        res.Response = MyPenDetails_;
                        res.ResponseCode = ResponseCode.Success;
                        res.ResponseMessage = "your details not submitted.";
                    }
                    else
                    {
                        res.IsStatus = true;
                        res.Response = MyPenDetails_;
                        res.ResponseCode = ResponseCode.Success;
                        res.ResponseMessage = "Your PAN details are already validated. Updating them will require the approval again and redemption will be blocked. Are you sure you want to continue?";
                    }
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-CheckRetailerDOBValid-Exception : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                // The full exception text, stack trace included, goes back to the caller as
                // ResponseMessage.
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            return res;

        }


        /// <summary>
        /// Saves a retailer's date of birth, PAN and firm data in a fixed order. It moves the
        /// uploaded document, parses the date and calls USP_Update_RetailerDOB. Only when its
        /// Result output is 1 does it push the profile update, send it to QC and reply with
        /// success. Any other Result gives a failed reply.
        /// </summary>
        public ClientResponse<string> UpdateDOBRetailerMaster(RetailerMasterDOBEntity model)
        {
            log.Info("Method-UpdateDOBRetailerMaster-Request" + JsonConvert.SerializeObject(model));
            ClientResponse<string> clientResp = new ClientResponse<string>();
            try
            {
                // The inner try isolates file handling: a copy failure is logged and the database
                // update still runs.
                try
                {
                    string TempFolder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    string DocumentFolder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocuments/");
                    // coll_url is appended to both folders and resolved, so any .. segments are
                    // collapsed before the IsUnderFolder checks.
                    string FilePath = Path.GetFullPath(TempFolder + model.coll_url);
                    string NewFilePath = Path.GetFullPath(DocumentFolder + model.coll_url);
                    string PhysicalPath = "/RetailerDocuments/" + model.coll_url;
                    log.Info($"UpdateDOBRetailerMaster retailer :{model.retailer_id}");
                    // The stored URL is rewritten to the documents path before the checks. The
                    // procedure therefore receives it even when the file is rejected, missing or
                    // fails to copy.
                    model.coll_url = PhysicalPath;
                    if (!IsUnderFolder(TempFolder, FilePath) || !IsUnderFolder(DocumentFolder, NewFilePath))
                    {
                        log.Info($"UpdateDOBRetailerMaster invalid file path for retailer : {model.retailer_id}");
                    }
                    else if (File.Exists(FilePath))
                    {
                        log.Info($"File exists");
                        // File.Copy without the overwrite flag throws when the destination already
                        // exists, and that lands in the inner catch.
                        File.Copy(FilePath, NewFilePath);
                        log.Info($"File save successfully retailer :{model.retailer_id}");
                    }
                    else
                    {
                        log.Info($"UpdateDOBRetailerMaster File not exists for retailer : {model.retailer_id}");
                    }

                }
                catch (Exception ex)
                {
                    log.Error($"Exception :  retailer :{model.retailer_id} : " + ex.Message);
                }
                // An empty or unparseable date leaves dat null, and null is passed to the
                // procedure.
                DateTime? dat = null;
                if(!string.IsNullOrEmpty(model.retailer_DoB))
                {
                    // Formats are tried in the order listed. An ambiguous value such as 03-04-2020
                    // matches MM-dd-yyyy first and becomes 4 March 2020, while 25-04-2020 fails
                    // that pattern and is read as dd-MM-yyyy.
                    if (DateTime.TryParseExact(model.retailer_DoB, new[]{
                        "MM-dd-yyyy", "dd-MM-yyyy", "yyyy-MM-dd", "MM/dd/yyyy", "dd/MM/yyyy" },
                        System.Globalization.CultureInfo.InvariantCulture,
                        System.Globalization.DateTimeStyles.None, out DateTime responsedate))
                    {
                        dat = responsedate;
                    }
                }
                // Output parameter read after the call. Only a value that converts to 1 counts as
                // success in the three checks below. A value Convert.ToInt16 cannot convert throws
                // into the outer catch and gives the failed reply.
                ObjectParameter return_out = new ObjectParameter("Result", "0");
                using (RC_MobileEntities dbcontx = new RC_MobileEntities())
                {
                    dbcontx.USP_Update_RetailerDOB(model.retailer_id, dat, model.Pan_Validate, model.Firm_Type, model.Pan_Number, model.coll_url, model.dobValidate, return_out);
                }
                if (!string.IsNullOrEmpty(return_out.ToString()) && Convert.ToInt16(return_out.Value) == 1)
                {
                    // Errors in the profile push are logged here and do not change the reply.
                    try
                    {
                        PBAPIConsumption objPB = new PBAPIConsumption();
                        string ValidationStatus, ValidationMessage;

                        using (RC_MobileEntities context = new RC_MobileEntities())
                        {
                            // The push happens only when USP_CheckRetailerProfileUpdate returns
                            // rows. The first row's GroupID is used for both the push and every
                            // tracking call.
                            List<USP_CheckRetailerProfileUpdate_Result> checkRetailerProfile = context.USP_CheckRetailerProfileUpdate(model.retailer_id).ToList();
                            if (checkRetailerProfile.Count > 0)
                            {
                                USP_GetRetailerProfileForPBUpdate_Result retailerProfileDetails = context.USP_GetRetailerProfileForPBUpdate(model.retailer_id,ConfigurationManager.AppSettings["environment"].ToString().ToUpper()).SingleOrDefault();
                                if (retailerProfileDetails != null)
                                {
                                    if (!string.IsNullOrEmpty(retailerProfileDetails.PrincipalClassifier.ToString()))
                                    {
                                        // The last argument names the field being pushed.
                                        // ValidationStatus and ValidationMessage come back as out
                                        // values and pick the tracking code.
                                        objPB.RetailerProfilePartialUpdate(model.retailer_id.ToString(), retailerProfileDetails, checkRetailerProfile[0].GroupID.ToString(), out ValidationStatus, out ValidationMessage, model.retailer_id.ToString(), "DateOfBirth");

                                        // Tracking codes work as follows. Code 1 means status "1"
                                        // with message SUCCESS in any letter case, and code 2
                                        // means status "1" with another message. Code 3 means any
                                        // other status, and code 4 means an empty classifier,
                                        // where no push is made.
                                        if (ValidationStatus == "1")
                                        {
                                            if (ValidationMessage.ToUpper() == "SUCCESS")
                                            {
                                                context.USP_Profile_Update_TrackForDemog_Status(model.retailer_id, checkRetailerProfile[0].GroupID.ToString(), 1);
                                            }
                                            else
                                            {
                                                context.USP_Profile_Update_TrackForDemog_Status(model.retailer_id, checkRetailerProfile[0].GroupID.ToString(), 2);
                                            }
                                        }
                                        else
                                        {
                                            context.USP_Profile_Update_TrackForDemog_Status(model.retailer_id, checkRetailerProfile[0].GroupID.ToString(), 3);
                                        }
                                    }
                                    else
                                    {
                                        context.USP_Profile_Update_TrackForDemog_Status(model.retailer_id, checkRetailerProfile[0].GroupID.ToString(), 4);
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception objErr)
                    {
                        log.Info("Method-UpdateDOBRetailerMaster-Exception(PAYBACK Profile Update) :  Retailer_Id : " + model.retailer_id + " : " + objErr);
                    }
                }

                // QC submission runs after the profile push and only on success. It sits outside
                // the push's try, so an exception from it reaches the outer catch and turns the
                // reply into a failure even though the database update already ran.
                if (!string.IsNullOrEmpty(return_out.ToString()) && Convert.ToInt16(return_out.Value) == 1)
                {
                    ProfileUpdateToQC(model.retailer_id);
                }

                if (!string.IsNullOrEmpty(return_out.ToString()) && Convert.ToInt16(return_out.Value) == 1)
                {
                    clientResp.IsStatus = true;
                    clientResp.Response = "Updated details successfully.";
                    clientResp.ResponseCode = ResponseCode.Success;
                    clientResp.ResponseMessage = "Success";
                }
                else
                {
                    clientResp.IsStatus = false;
                    clientResp.Response = "Your request failed, please submit again.";
                    clientResp.ResponseCode = ResponseCode.InternalServerError;
                    clientResp.ResponseMessage = "Failed";
                }
            }
            catch (Exception ex)
            {
                // This catch covers the date update, the Result conversion and the QC call, and
                // logs the full exception.
                log.Info("Method-UpdateDOBRetailerMaster-Exception :  retailer_id : " + model.retailer_id + " : " + ex);
                clientResp.IsStatus = false;
                clientResp.ResponseCode = ResponseCode.InternalServerError;
                clientResp.ResponseMessage = "Your request failed, please submit again.";
                clientResp.Response = null;
            }
            log.Info("Method-UpdateDOBRetailerMaster-Response  retailer_id : " + model.retailer_id + " : " + JsonConvert.SerializeObject(clientResp));
            return clientResp;
        }

        /// <summary>
        /// Returns the state names for a retailer's farmer data collection, sorted with the default
        /// string ordering. No rows gives an empty list with Success.
        /// </summary>
        public ClientResponse<List<string>> GetStateNameFarmerDataCollection(string retailerId)
        {
            ClientResponse<List<string>> res = new ClientResponse<List<string>>();
            try
            {
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    var allItems = dbcontx1.USP_GetStateNameFarmerDataCollection(retailerId).OrderBy(x => x).ToList();
                   
                    res.IsStatus = true;
                    res.Response = allItems;
                    res.ResponseCode = ResponseCode.Success;
                    res.ResponseMessage = "Success";
                }
            }
            catch (EntitySqlException ex)
            {
                log.Info("Method-GetStateNameFarmerDataCollection-EntitySqlException : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            catch (Exception ex)
            {
                log.Info("Method-GetStateNameFarmerDataCollection-Exception : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            return res;
        }
        /// <summary>
        /// Saves a retailer's farmer records in one procedure call by passing them as XML.
        /// </summary>
        public ClientResponse<String> AddUpdateFarmerDetails(FarmerEntity farmerDetails)
        {
            log.Info("Method-AddUpdateFarmerDetails-Request" + JsonConvert.SerializeObject(farmerDetails));
            // ObjectToXml runs before the try, as does the logging line above. An exception from
            // either reaches the caller instead of becoming an error response.
            string input = ObjectToXml(farmerDetails.FarmerDetails);
            var status = new ObjectParameter("Status", 0);
            ClientResponse<String> res = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    var allItems = dbcontx1.USP_InsertUpdateFarmerDetails(farmerDetails.RetailerID, input, status);
                }
                // The Status output is compared as text and only "1" is success. Other values
                // reply with ResponseCode.Failed, while exceptions give InternalServerError.
                if (status.Value.ToString() == "1")
                {
                  
                    res.IsStatus = true;
                    res.Response = "Farmer details updated successfully.";
                    res.ResponseCode = ResponseCode.Success;
                    res.ResponseMessage = "Success";
                }
                else
                {
                    res.IsStatus = false;
                    res.Response = "Your request failed, please submit again.";
                    res.ResponseCode = ResponseCode.Failed;
                    res.ResponseMessage = "Failed";
                }
            }
            catch (EntityException ex)
            {
                log.Info("Method-AddUpdateFarmerDetails-EntityException : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            catch (Exception ex)
            {
                log.Info("Method-AddUpdateFarmerDetails-Exception : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            log.Info("Method-AddUpdateFarmerDetails-Response" + JsonConvert.SerializeObject(res));
            return res;
        }
        /// <summary>
        /// Builds the dashboard from two procedures, each on its own context. USP_CEPDashboard
        /// fills CEP and USP_CEPDashboardProductPurchase fills TFP, with rows mapped field for
        /// field into Title, Value and Index.
        /// </summary>
        public ClientResponse<CEPDashboard> GetCEPDashboard(string retailerId)
        {
            var CEPDashboardDetails = new CEPDashboard();
            ClientResponse<CEPDashboard> res = new ClientResponse<CEPDashboard>();
            try
            {
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    var cep = dbcontx1.USP_CEPDashboard(retailerId);
                    // ToList runs inside the using block so the rows are read while the context is
                    // still open.
                    CEPDashboardDetails.CEP.AddRange((from item in cep.AsEnumerable()
                                                      select new CEPDashboardEntity()
                                                      {
                                                          Title = item.Title,
                                                          Value = item.Value,
                                                          Index = item.Index,

                                                      }).ToList());
                }
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    var TFP = dbcontx1.USP_CEPDashboardProductPurchase(retailerId);
                    CEPDashboardDetails.TFP.AddRange((from item in TFP.AsEnumerable()
                                                      select new CEPDashboardProductEntity()
                                                      {
                                                          Title = item.Title,
                                                          Value = item.Value,
                                                          Index = item.Index,

                                                      }).ToList());
                }

                
                    // Success is set only after both lists load. A failure in either discards both
                    // and returns a null Response.
                    res.IsStatus = true;
                    res.Response = CEPDashboardDetails;
                    res.ResponseCode = ResponseCode.Success;
                    res.ResponseMessage = "Success";
               
            }
            catch (EntitySqlException ex)
            {
                log.Info("Method-GetCEPDashboard-EntitySqlException : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            catch (Exception ex)
            {
                log.Info("Method-GetCEPDashboard-Exception : " + ex.Message);
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            return res;
        }
        #endregion
    }
}
