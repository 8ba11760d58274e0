/*
 * Saves a retailer master record through a stored procedure and then does the follow-up work that
 * depends on that save. AddUpdateRetailerMaster parses the request's date strings, turns the
 * volume list into XML and calls USP_AddEditRetailerMaster. The output parameters of that call
 * decide most later steps: the PB profile sync for edits, document uploads through
 * SaveRetailerDocuments when no error message came back, re-verification, the QC and WhatsApp
 * follow-ups, and the final ClientResponse. SaveRetailerDocuments resolves a file name under the
 * temp upload folder and uses IsWithinFolder to reject names that resolve outside it. It then
 * uploads the file over HTTP and records the stored path in the database.
 */
using DataLayer.Utility;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Serialization;

namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        #region SaveRetailerDocuments
        /// <summary>
        /// Local-disk variant. It copies the temp file into the RetailerDocuments folder under the
        /// same name and stores the site-relative path "/RetailerDocuments/&lt;name&gt;" in the
        /// database. Here the database row and isdocChange = 1 happen only when the temp file
        /// exists.
        /// </summary>
        private void SaveRetailerDocuments_OLD(string document, string retailerID, string docType, int PreRequest, string Seed_Licence_No, DateTime? Seed_Licence_Expiry, string Pesticide_Number, DateTime? PesticideValidityDate, string Identity_Number, ref int isdocChange)
        {
            try
            {
                // Path.GetFullPath collapses segments such as ".." in document, so the checks
                // below see where the name really resolves rather than the raw string.
                String RetailerDocumentTemp_AbsoluteSourcePath = Path.GetFullPath(HostingEnvironment.MapPath("~/RetailerDocumentTemp/") + document);
                String RetailerDocument_Destinationpath = Path.GetFullPath(HostingEnvironment.MapPath("~/RetailerDocuments/") + document);
                String dbDoc = "/RetailerDocuments/" + document;
                log.Info("SaveRetailerDocuments retailer :" + retailerID);

                // Example: document "../web.config" resolves to the application root, outside
                // RetailerDocumentTemp. The method then logs and returns without copying, writing
                // a row or touching isdocChange.
                if (!IsWithinFolder(RetailerDocumentTemp_AbsoluteSourcePath, HostingEnvironment.MapPath("~/RetailerDocumentTemp/"))
                    || !IsWithinFolder(RetailerDocument_Destinationpath, HostingEnvironment.MapPath("~/RetailerDocuments/")))
                {
                    log.Info("SaveRetailerDocuments invalid document name for retailer : " + retailerID);
                    return;
                }

                if (File.Exists(RetailerDocumentTemp_AbsoluteSourcePath))
                {
                    log.Info("File exists");
                    // File.Copy without the overwrite flag throws IOException when the destination
                    // already exists. The catch below logs it and the database row is not written.
                    File.Copy(RetailerDocumentTemp_AbsoluteSourcePath, RetailerDocument_Destinationpath);
                    using (RC_MobileEntities conn = new RC_MobileEntities())
                    {
                        conn.USP_SaveDoc_Retailer(retailerID, "MOBILE APP", dbDoc, "", docType, PreRequest, Seed_Licence_No, Seed_Licence_Expiry, Pesticide_Number, PesticideValidityDate, Identity_Number);
                    }
                    isdocChange = 1;
                    log.Info("File save successfully retailer :" + retailerID);
                }
                else
                {
                    log.Info("SaveRetailerDocuments File not exists for retailer : " + retailerID);
                }
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged and nothing is rethrown, so the caller carries on with
                // its remaining documents and does not learn that this one failed.
                log.Error("Exception :  retailer :" + retailerID + " : " + ex.Message);
            }
        }

        /// <summary>
        /// Uploads one retailer document from the temp folder to the file API and records it
        /// against the retailer with USP_SaveDoc_Retailer. isdocChange is passed by ref so that the
        /// several calls made by AddUpdateRetailerMaster share one flag. It is set to 1 after the
        /// database row is written and left as it was on the early return or on an exception.
        /// </summary>
        private void SaveRetailerDocuments(string document, string retailerID, string docType, int PreRequest, string Seed_Licence_No, DateTime? Seed_Licence_Expiry, string Pesticide_Number, DateTime? PesticideValidityDate, string Identity_Number, ref int isdocChange)
        {
            try
            {
                // Folders from ApplicationPhysicalPath: MapPath needs an HttpContext, which Mono gives no WCF operation.
                String _AbsoluteSourcePath = Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/") + document);
                // This destination path is built only for the containment check below; nothing is
                // written to the local RetailerDocuments folder in this method.
                String RetailerDocument_Destinationpath = Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocuments/") + document);
                // Remote folder key made from a fixed prefix, the Environment app setting and the
                // document name; for example "UAT" and "a.jpg" end in
                // "UAT/RetailerDocuments/a.jpg". The same string is sent as the upload's
                // folderName and stored as the document path in the database.
                string _Destinationpath = "ROOTS_RET_EMP_WCF/" + System.Configuration.ConfigurationManager.AppSettings["Environment"] + "/RetailerDocuments/" + document;
                log.Info("SaveRetailerDocuments retailer :" + retailerID);
                // Both folders are compared with a trailing separator, so a name that climbs out
                // of either folder stops here, before any upload or database write.
                if (!IsWithinFolder(_AbsoluteSourcePath, Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/"))
                    || !IsWithinFolder(RetailerDocument_Destinationpath, Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocuments/")))
                {
                    log.Info("SaveRetailerDocuments invalid document name for retailer : " + retailerID);
                    return;
                }
                if (File.Exists(_AbsoluteSourcePath))
                {
                    log.Info("File exists");

                    // The async upload runs on a thread-pool thread through Task.Run, and this
                    // synchronous method blocks on it with GetAwaiter().GetResult(). That call
                    // rethrows the upload's own exception rather than an AggregateException, and
                    // any such exception lands in the catch below before the database row is
                    // written.
                    string response = Task.Run(async () =>
                    {
                        // The target URL is the IAG_API_BaseUrl setting followed by
                        // "api/File/upload?folderName=" and the remote folder key; the second
                        // argument is the local file to send.
                        return await HttpClientHelper.UploadFileAsync($"{System.Configuration.ConfigurationManager.AppSettings["IAG_API_BaseUrl"] + "api/File/upload?folderName=" + _Destinationpath}",
                            $"{_AbsoluteSourcePath}");
                    }).GetAwaiter().GetResult();

                    log.Info("File save successfully retailer :" + retailerID);
                }
                else
                {
                    // A missing temp file is only logged; control still falls through to the
                    // database write below.
                    log.Info("SaveRetailerDocuments File not exists for retailer : " + retailerID);
                }
                // This write runs whether or not the temp file existed. So a row pointing at the
                // remote path is stored, and isdocChange becomes 1, even when nothing was
                // uploaded.
                using (RC_MobileEntities conn = new RC_MobileEntities())
                {
                    conn.USP_SaveDoc_Retailer(retailerID, "MOBILE APP", _Destinationpath, "", docType, PreRequest, Seed_Licence_No, Seed_Licence_Expiry, Pesticide_Number, PesticideValidityDate, Identity_Number);
                }
                isdocChange = 1;
            }
            catch (Exception ex)
            {
                // Only ex.Message is logged, and the caller continues with its next document.
                log.Error("Exception :  retailer :" + retailerID + " : " + ex.Message);
            }
        }

        /// <summary>
        /// Returns true only when fullPath lies under baseFolder. baseFolder is normalised with
        /// GetFullPath and given a trailing separator, so a sibling folder such as
        /// "RetailerDocumentsX" does not pass as a prefix match for "RetailerDocuments". The
        /// comparison ignores case. fullPath must already be normalised by the caller.
        /// </summary>
        private static bool IsWithinFolder(string fullPath, string baseFolder)
        {
            string basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        #endregion

        #region AddUpdateRetailerMaster
        /// <summary>
        /// Adds a retailer when retailer_id is empty and updates one otherwise, as the NEW/EDIT
        /// choices below show. IsStatus is false with productCodeAllReadyexits on a procedure
        /// message, a missing or zero id, or any exception; otherwise it is true with the success
        /// text. The side steps after the procedure call run before that outcome is decided, so
        /// temp-image deletion and the QC and WhatsApp follow-ups can happen even for a failed
        /// response.
        /// </summary>
        public ClientResponse<string> AddUpdateRetailerMaster(AddRetailerMasterEntity _AE)
        {
            log.Info("Method-AddUpdateRetailerMaster-Request" + JsonConvert.SerializeObject(_AE));
            ClientResponse<string> clientResponse = new ClientResponse<string>();
            try
            {
                log.Info("AddUpdateRetailerMaster");
                DateTime? retailer_DoB = null;
                DateTime? pesticideValidityDate = null;
                DateTime? wedAniversary = null;
                DateTime? seed_LicenceExpiry = null;
                // Dates arrive as strings in the fixed MM-dd-yyyy form; for example "03-15-1985"
                // parses to 15 March 1985. An empty string leaves the value null. Any other format
                // makes ParseExact throw, and the outer catch returns the generic failure.
                if (!string.IsNullOrEmpty(_AE.retailer_DoB))
                    retailer_DoB = DateTime.ParseExact(_AE.retailer_DoB, "MM-dd-yyyy", CultureInfo.InvariantCulture);

                if (!string.IsNullOrEmpty(_AE.pesticideValidityDate))
                    pesticideValidityDate = DateTime.ParseExact(_AE.pesticideValidityDate, "MM-dd-yyyy", CultureInfo.InvariantCulture);
                if (!string.IsNullOrEmpty(_AE.wed_aniversary))
                    wedAniversary = DateTime.ParseExact(_AE.wed_aniversary, "MM-dd-yyyy", CultureInfo.InvariantCulture);

                if (!string.IsNullOrEmpty(_AE.seed_Licence_Expiry))
                    seed_LicenceExpiry = DateTime.ParseExact(_AE.seed_Licence_Expiry, "MM-dd-yyyy", CultureInfo.InvariantCulture);


                // These are output parameters filled by USP_AddEditRetailerMaster. RetunID carries
                // the saved retailer id, and Message is a text that marks the save as failed when
                // it is non-empty. OutMessage is the success text, OutWhatsApp is compared with
                // "YES" and QC_ProfileUpdate with 1. The string initial values type all five as
                // strings.
                ObjectParameter RetunID = new ObjectParameter("RetunID", "0");
                ObjectParameter Message = new ObjectParameter("Message", "");
                ObjectParameter OutMessage = new ObjectParameter("OutMessage", "");
                ObjectParameter OutWhatsApp = new ObjectParameter("OutWhatsApp", "");
                ObjectParameter QC_ProfileUpdate = new ObjectParameter("QC_ProfileUpdate", "0");

                // RetailerVolume goes to the procedure as one XML string. A null RetailerVolume
                // makes ObjectToXml throw on obj.GetType(), which the outer catch turns into the
                // generic failure.
                string xmlRetailerVolume = ObjectToXml(_AE.RetailerVolume);

                int isdocChange = 0;

                // CommandTimeout is in seconds, so 1000000 lets each procedure call run for about
                // 11.5 days before Entity Framework gives up.
                using (RC_MobileEntities obj = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)obj).ObjectContext.CommandTimeout = 1000000;

                    // The output ObjectParameters hold the procedure's values once this call
                    // returns, which is why every later step reads them only after this block.
                    obj.USP_AddEditRetailerMaster(_AE.retailer_id, _AE.firm_Name, _AE.first_Name, _AE.last_Name,
                        _AE.primary_Mobile, retailer_DoB, _AE.marital_Status, wedAniversary, _AE.shop_Address1,
                        _AE.shop_Address2, _AE.pinCode, _AE.lOB, _AE.seed_Licence_No, seed_LicenceExpiry,
                        _AE.govt_Proof, _AE.identity_Number, _AE.preferred_Distributor1, _AE.preferred_Distributor2,
                        _AE.pesticide_Number, pesticideValidityDate, _AE.existing_Dist_Other_Company, _AE.annual_Turnover,
                        _AE.bp_lati, _AE.bp_long, _AE.enrollmentSource, _AE.retailer_Status, xmlRetailerVolume,
                        RetunID, Message, OutMessage, _AE.Dist_Code_One_Pre_Req, _AE.Dist_Code_Two_Pre_Req, _AE.isWhatsApp, _AE.email, OutWhatsApp
                        , _AE.CPSubTerritoryCode, _AE.SEED_Pref_Dist1, _AE.SEED_Pref_Dist2, _AE.SEED_Pref_Dist3, _AE.GooglePayNo, _AE.UPI_TYPE_firm, _AE.UPI_TYPE_Personal, _AE.UPI_ID_firm,
                        _AE.UPI_ID_personal, QC_ProfileUpdate);
                }

                #region PAYBACK Update Profile Code
                // The PB sync runs only for an edit (non-empty retailer_id) once an id came back,
                // and it runs before the Message check, so a rejected save also reaches it. Its
                // own catch logs and swallows errors, so the save result is not affected.
                if (_AE.retailer_id.Length > 0 && RetunID.Value.ToString().Length > 0)
                {
                    try
                    {
                        bool isPLChanged = false;
                        bool isEmailChanged = false;
                        PBAPIConsumption _PBAPI = new PBAPIConsumption();
                        string pbStatusCode, pbStatusMessage;
                        RC_MobileEntities conn = new RC_MobileEntities();
                        try
                        {
                            // The procedure returns one row per changed profile field. Only
                            // PRIMARY_MOBILE and EMAIL, matched case-insensitively, set the flags,
                            // but any changed field makes the PB update run. An empty list skips
                            // PB entirely and writes no status.
                            List<USP_CheckRetailerProfileUpdate_Result> lstProfileUpdate = conn.USP_CheckRetailerProfileUpdate(_AE.retailer_id).ToList();
                            if (lstProfileUpdate.Count > 0)
                            {

                                //Check if Mobile no or Email fields to be updated on PB
                                foreach (var item in lstProfileUpdate)
                                {
                                    if (item.FieldName.ToUpper() == "PRIMARY_MOBILE")
                                    {
                                        isPLChanged = true;
                                    }
                                    if (item.FieldName.ToUpper() == "EMAIL")
                                    {
                                        isEmailChanged = true;
                                    }
                                }


                                // Profile data for PB is read for the environment named in the
                                // "environment" app setting, uppercased. SingleOrDefault yields
                                // null when there is no row and throws when there is more than
                                // one.
                                var dr = conn.USP_GetRetailerProfileForPBUpdate(_AE.retailer_id,
                                    ConfigurationManager.AppSettings["environment"].ToString().ToUpper()).SingleOrDefault();
                                if (dr != null)
                                {
                                    // Status values are written through
                                    // USP_Profile_Update_TrackForDemog_Status under the first
                                    // changed row's GroupID. The value is 1 when PB returns code
                                    // "1" with message SUCCESS, 2 for code "1" with any other
                                    // message, and 3 for any other code. It is 4 when
                                    // PrincipalClassifier is empty, in which case PB is not
                                    // called. When dr is null nothing is recorded.
                                    if (!string.IsNullOrEmpty(dr.PrincipalClassifier.ToString()))
                                    {
                                        _PBAPI.RetailerProfileUpdate(_AE.retailer_id.ToString(), dr, isPLChanged, isEmailChanged, lstProfileUpdate[0].GroupID.ToString(),
                                            out pbStatusCode, out pbStatusMessage, Convert.ToString(_AE.retailer_id));

                                        if (pbStatusCode == "1")
                                        {
                                            if (pbStatusMessage.ToUpper() == "SUCCESS")
                                                conn.USP_Profile_Update_TrackForDemog_Status(_AE.retailer_id, lstProfileUpdate[0].GroupID.ToString(), 1);
                                            else
                                                conn.USP_Profile_Update_TrackForDemog_Status(_AE.retailer_id, lstProfileUpdate[0].GroupID.ToString(), 2);
                                        }
                                        else
                                            conn.USP_Profile_Update_TrackForDemog_Status(_AE.retailer_id, lstProfileUpdate[0].GroupID.ToString(), 3);

                                    }
                                    else
                                        conn.USP_Profile_Update_TrackForDemog_Status(_AE.retailer_id, lstProfileUpdate[0].GroupID.ToString(), 4);
                                }


                            }
                        }
                        finally
                        {
                            // The finally releases the context even when the PB call or a status
                            // write throws.
                            if (conn != null) conn.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        log.Info("Method-AddUpdateRetailerMaster-Exception(PAYBACK Profile Update) :  Retailer_Id : " + _AE.retailer_id + " : " + ex);
                    }
                }
                #endregion


                //Check double entry   
                if (Message.Value.ToString().Length == 0)
                {
                    // An empty Message means the procedure accepted the save; only then are
                    // documents stored and re-verification triggered. Every document is filed
                    // under RetunID, so a new retailer's files go under the id that was just
                    // created.
                    log.Info("Method-AddUpdateRetailerMaster-Inserted retailer Mobile : " + _AE.primary_Mobile);

                    #region BP Image save
                    // The profile image always passes 0 as its pre-request flag, while the other
                    // documents pass their own *_Pre_Req value.
                    if (!string.IsNullOrEmpty(_AE.Retailer_Profile))
                    {
                        log.Info("Method-AddUpdateRetailerMaster-save Retailer_Profile document Mobile : " + _AE.primary_Mobile);
                        SaveRetailerDocuments(_AE.Retailer_Profile, Convert.ToString(RetunID.Value), RetailerDoc.RETAILERPROFILE.ToString(), 0
                            , _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                    }

                    // A supplied document name with a proof type is saved under the type that
                    // matches govt_Proof: 2 PAN_CARD, 3 AADHAR_CARD, 6 DRIVING_LICENCE, 7
                    // PASSPORT, 8 PAN_CARD_2. Any other code saves nothing. Without both values,
                    // the else branch looks for a temp image uploaded earlier.
                    if (!string.IsNullOrEmpty(_AE.govt_Proof_Document) && _AE.govt_Proof.HasValue)
                    {
                        if (_AE.govt_Proof.Value == 2) //pan
                        {
                            log.Info("Method-AddUpdateRetailerMaster-save Pan_Card Mobile : " + _AE.primary_Mobile);
                            SaveRetailerDocuments(_AE.govt_Proof_Document, Convert.ToString(RetunID.Value), RetailerDoc.PAN_CARD.ToString()
                                , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                        if (_AE.govt_Proof.Value == 3) //aadhar_Card
                        {
                            log.Info("Method-AddUpdateRetailerMaster-save Aadhar_Card Mobile : " + _AE.primary_Mobile);
                            SaveRetailerDocuments(_AE.govt_Proof_Document, Convert.ToString(RetunID.Value), RetailerDoc.AADHAR_CARD.ToString()
                                , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                        if (_AE.govt_Proof.Value == 6) //driving_Licence
                        {
                            log.Info("Method-AddUpdateRetailerMaster-save DRIVING_LICENCE Mobile : " + _AE.primary_Mobile);
                            SaveRetailerDocuments(_AE.govt_Proof_Document, Convert.ToString(RetunID.Value), RetailerDoc.DRIVING_LICENCE.ToString()
                                , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                        if (_AE.govt_Proof.Value == 7) //passport
                        {
                            log.Info("Method-AddUpdateRetailerMaster-save PASSPORT Mobile : " + _AE.primary_Mobile);
                            SaveRetailerDocuments(_AE.govt_Proof_Document, Convert.ToString(RetunID.Value), RetailerDoc.PASSPORT.ToString()
                                , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                        if (_AE.govt_Proof.Value == 8) //Pan_Card_2
                        {
                            log.Info("Method-AddUpdateRetailerMaster-save Pan_Card_2 Mobile : " + _AE.primary_Mobile);
                            SaveRetailerDocuments(_AE.govt_Proof_Document, Convert.ToString(RetunID.Value), RetailerDoc.PAN_CARD_2.ToString()
                               , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                    }
                    else
                    {
                        // USP_GetRetailerImgTempFile looks up a temp image for this mobile and
                        // proof type, passing "NEW" for an empty retailer_id and "EDIT" otherwise.
                        // SingleOrDefault gives null when none exists and throws when more than
                        // one row comes back.
                        string fileName;
                        using (RC_MobileEntities conn = new RC_MobileEntities())
                        {
                            ((IObjectContextAdapter)conn).ObjectContext.CommandTimeout = 1000000;
                            fileName = conn.USP_GetRetailerImgTempFile(_AE.primary_Mobile, _AE.govt_Proof, _AE.retailer_id == "" ? "NEW" : "EDIT").SingleOrDefault();
                        }
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            // This uses the same code-to-type mapping as above. If a file is found
                            // for a code outside 2, 3, 6, 7 and 8 (a null govt_Proof counts as 0),
                            // fileNameTye stays empty and the document is saved with an empty
                            // type.
                            string fileNameTye = "";
                            if (_AE.govt_Proof.GetValueOrDefault() == 2) //pan
                                fileNameTye = RetailerDoc.PAN_CARD.ToString();
                            else if (_AE.govt_Proof.GetValueOrDefault() == 3) //aadhar_Card
                                fileNameTye = RetailerDoc.AADHAR_CARD.ToString();
                            else if (_AE.govt_Proof.GetValueOrDefault() == 6) //driving_Licence
                                fileNameTye = RetailerDoc.DRIVING_LICENCE.ToString();
                            else if (_AE.govt_Proof.GetValueOrDefault() == 7) //passport
                                fileNameTye = RetailerDoc.PASSPORT.ToString();
                            else if (_AE.govt_Proof.GetValueOrDefault() == 8) //Pan_Card_2
                                fileNameTye = RetailerDoc.PAN_CARD_2.ToString();

                            SaveRetailerDocuments(fileName, Convert.ToString(RetunID.Value), fileNameTye
                                , _AE.govt_Proof_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                    }

                    //PL
                    if (!string.IsNullOrEmpty(_AE.PL_Document))
                    {
                        // A PL name supplied in the request takes priority over the temp-image
                        // lookup below.
                        log.Info("Method-AddUpdateRetailerMaster-save PL_Document  Mobile : " + _AE.primary_Mobile);
                        SaveRetailerDocuments(_AE.PL_Document, Convert.ToString(RetunID.Value), RetailerDoc.PL_DOCUMENT.ToString()
                            , _AE.PL_Document_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                    }
                    else if (_AE.lOB == "CP" || _AE.lOB.ToUpper() == "COMMON RETAILER")
                    {
                        // Without a PL name, a temp image is looked up only for lOB exactly "CP",
                        // or "COMMON RETAILER" in any case, using PL_DOCUMENT's enum value as the
                        // type. A match is saved with the literal type "PL_DOCUMENT" and
                        // govt_Proof_Pre_Req as its pre-request flag.
                        string fileName;
                        using (RC_MobileEntities conn = new RC_MobileEntities())
                        {
                            ((IObjectContextAdapter)conn).ObjectContext.CommandTimeout = 1000000;
                            fileName = conn.USP_GetRetailerImgTempFile(_AE.primary_Mobile, (int)RetailerDoc.PL_DOCUMENT, _AE.retailer_id == "" ? "NEW" : "EDIT").SingleOrDefault();
                        }
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            SaveRetailerDocuments(fileName, Convert.ToString(RetunID.Value), "PL_DOCUMENT", _AE.govt_Proof_Pre_Req
                              , _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                    }

                    //SL
                    if (!string.IsNullOrEmpty(_AE.SL_Document))
                    {
                        log.Info("Method-AddUpdateRetailerMaster-save SL_Document  Mobile : " + _AE.primary_Mobile);
                        SaveRetailerDocuments(_AE.SL_Document, Convert.ToString(RetunID.Value), RetailerDoc.SL_DOCUMENT.ToString()
                            , _AE.SL_Document_Pre_Req, _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                    }
                    else if (_AE.lOB == "SEED" || _AE.lOB.ToUpper() == "COMMON RETAILER")
                    {
                        // This is the same fallback for SL, taken for lOB exactly "SEED" or
                        // "COMMON RETAILER". A "COMMON RETAILER" request can therefore take both
                        // the PL and SL fallbacks.
                        string fileName;
                        using (RC_MobileEntities conn = new RC_MobileEntities())
                        {
                            ((IObjectContextAdapter)conn).ObjectContext.CommandTimeout = 1000000;
                            fileName = conn.USP_GetRetailerImgTempFile(_AE.primary_Mobile, (int)RetailerDoc.SL_DOCUMENT, _AE.retailer_id == "" ? "NEW" : "EDIT").SingleOrDefault();
                        }
                        if (!string.IsNullOrEmpty(fileName))
                        {
                            SaveRetailerDocuments(fileName, Convert.ToString(RetunID.Value), "SL_DOCUMENT", _AE.govt_Proof_Pre_Req
                              , _AE.seed_Licence_No, seed_LicenceExpiry, _AE.pesticide_Number, pesticideValidityDate, _AE.identity_Number, ref isdocChange);
                        }
                    }
                    #endregion

                    // Re-verification restarts only for an edit whose request carries
                    // Reinitiate_Validation "1", and only after the documents above have been
                    // stored.
                    if (_AE.Reinitiate_Validation == "1" && _AE.retailer_id != string.Empty)
                    {
                        using (RC_MobileEntities obj = new RC_MobileEntities())
                        {
                            ((IObjectContextAdapter)obj).ObjectContext.CommandTimeout = 1000000;
                            obj.USP_ReinitiateVerificationProcess(_AE.retailer_id);
                        }
                    }
                }
                #region BP Image Temp Delete
                // This runs on every path that reaches it, including a rejected save, and always
                // after the temp-image lookups above.
                using (RC_MobileEntities obj = new RC_MobileEntities())
                {
                    obj.USP_Delete_bp_collaterals_Img(_AE.primary_Mobile);
                }
                #endregion

                //In case of Not PB changes
                if (_AE.retailer_id.Length > 0 && Convert.ToInt32(QC_ProfileUpdate.Value) == 1)
                {
                    // QC is notified only for an edit when the procedure set QC_ProfileUpdate to
                    // 1. ProfileUpdateToQC catches its own errors, so this call cannot change the
                    // response.
                    ProfileUpdateToQC(_AE.retailer_id);
                }

                #region Call WhatsApp OPT for update retailer.
                if (!string.IsNullOrEmpty(_AE.retailer_id))
                {
                    // OutWhatsApp is compared with the exact uppercase "YES"; any other value,
                    // including an empty one, skips the opt-in call. Only edits reach this point.
                    string WhatsAppConsent = OutWhatsApp.Value.ToString();
                    log.Info("Method-AddUpdateRetailerMaster- WhatsApp : " + _AE.primary_Mobile + " WhatsApp:" + WhatsAppConsent);
                    if (WhatsAppConsent == "YES")
                    {
                        RetailerModel.WhatsAppOPT(_AE.primary_Mobile, _AE.retailer_id, WhatsAppConsent);
                    }
                }
                #endregion

                // The save is reported failed when the procedure returned no id, the id "0", or
                // any Message text. Message then becomes ResponseMessage, so the caller sees the
                // procedure's own text.
                if ((RetunID.Value.ToString().Length == 0 || RetunID.Value.ToString() == "0") || Message.Value.ToString().Length > 0)
                {
                    log.Info("Method-AddUpdateRetailerMaster-Insert fail  Mobile : " + _AE.primary_Mobile);
                    clientResponse.IsStatus = false;
                    clientResponse.Response = null;
                    clientResponse.ResponseCode = ResponseCode.productCodeAllReadyexits;
                    clientResponse.ResponseMessage = Message.Value.ToString();
                }
                else
                {
                    string ReSubmitmsg = "";
                    // The condition reduces to govt_Proof_Pre_Req == 1 || PL_Document_Pre_Req == 1
                    // || SL_Document_Pre_Req == 1. Example: 0, 1, 0 gives the resubmission text
                    // with the new id, while 0, 0, 0 uses the procedure's OutMessage.
                    if (!((_AE.govt_Proof_Pre_Req != 1) && (_AE.PL_Document_Pre_Req != 1)) || (_AE.SL_Document_Pre_Req == 1))
                    {
                        ReSubmitmsg = "Thanks for submitting documents again (ROOTS ID: " + Convert.ToString(RetunID.Value) + "). The enrollment would be complete in ROOTS program post your document re-verification. ROOTS will keep you posted.";
                    }
                    else
                    {
                        ReSubmitmsg = Convert.ToString(OutMessage.Value);
                    }
                    log.Info("Method-AddUpdateRetailerMaster-Insert success  Mobile : " + _AE.primary_Mobile);
                    clientResponse.IsStatus = true;
                    clientResponse.Response = ReSubmitmsg;
                    clientResponse.ResponseCode = ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                // Any exception, including date-parsing and XML errors, yields the same code as a
                // rejected save but with a generic retry message. The full exception goes to the
                // info log.
                log.Info("Method-AddUpdateRetailerMaster-Exception :  Mobile : " + _AE.primary_Mobile + " : " + ex);
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.productCodeAllReadyexits;
                clientResponse.ResponseMessage = "Your request failed, please submit again.";
                clientResponse.Response = null;
            }
            // The response is logged as JSON on every path before it is returned.
            log.Info("Method-AddUpdateRetailerMaster-Response  Mobile : " + _AE.primary_Mobile + " : " + JsonConvert.SerializeObject(clientResponse));
            return clientResponse;
        }
        #endregion

        #region ProfileUpdateToQC
        /// <summary>
        /// Calls the internal QC API in two steps. It first posts the client name, key and retailer
        /// id to "Authenticate" to get a token, then posts the retailer id to
        /// "QC/UpdateCustomerDetailsAtQC" with that token as bearer. Both calls block on .Result. A
        /// non-success status only skips reading the body, and exceptions are logged at debug level
        /// and swallowed.
        /// </summary>
        private void ProfileUpdateToQC(string RetailerId)
        {
            try
            {
                QCClientDetail _ClientDetail = new QCClientDetail()
                {
                    ClientName = AzureKeyValues.QCApiInternal.ClientName,
                    Key = AzureKeyValues.QCApiInternal.key,
                    UserID = RetailerId
                };
                QCTokenResponse _QCResponse = new QCTokenResponse();
                using (var client_Token = new HttpClient())
                {
                    var json = JsonConvert.SerializeObject(_ClientDetail);
                    // The authenticate request carries the API key as its bearer value as well as
                    // in the JSON body.
                    client_Token.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", AzureKeyValues.QCApiInternal.key);
                    var content = new StringContent(json, Encoding.UTF8, "application/json");
                    var response = client_Token.PostAsync(AzureKeyValues.QCApiInternal.URL + "Authenticate", content).Result;
                    if (response.IsSuccessStatusCode)
                    {
                        var response_Token = response.Content.ReadAsStringAsync();
                        _QCResponse = JsonConvert.DeserializeObject<QCTokenResponse>(response_Token.Result);
                        log.Debug("Token-RetailerProfileUpdate.aspx-Method UpdateToQC -Retailer Id:+ " + RetailerId + " :Response: " + response_Token.Result.ToString());
                    }
                }
                // The update runs only when the token response has message SUCCESS (in any case)
                // and a non-empty token. After a non-success status, _QCResponse is still the
                // object created above, and its fields decide this check.
                if (_QCResponse != null && _QCResponse.message.ToUpper() == "SUCCESS" && _QCResponse.token != "")
                {
                    QCUpdateRequest _QCRequest = new QCUpdateRequest()
                    {
                        retailerId = RetailerId
                    };

                    using (var client_Update = new HttpClient())
                    {
                        var json = JsonConvert.SerializeObject(_QCRequest);
                        client_Update.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", _QCResponse.token);
                        var content = new StringContent(json, Encoding.UTF8, "application/json");
                        // Only the update's status code is checked; its body is read just so it
                        // can be logged.
                        var response = client_Update.PostAsync(AzureKeyValues.QCApiInternal.URL + "QC/UpdateCustomerDetailsAtQC", content).Result;
                        if (response.IsSuccessStatusCode)
                        {
                            var response_Token = response.Content.ReadAsStringAsync();
                            log.Debug("Profile-Update-RetailerProfileUpdate.aspx-Method UpdateToQC -Retailer Id:+ " + RetailerId + " :Response: " + response_Token.Result.ToString());

                        }
                    }

                }
            }
            catch (Exception ex1)
            {
                log.Debug("Exception-Page-RetailerProfileUpdate.aspx-Method UpdateToQC -Retailer Id:+ " + RetailerId + " :Excption: " + ex1.ToString());
            }
        }


        #endregion

        #region ObjectToXml
        /// <summary>
        /// Serializes obj with XmlSerializer under a root element named "root" and returns indented
        /// XML text with a declaration. Mapping the empty prefix to the empty namespace keeps the
        /// xsi and xsd declarations off the root. Because the writer targets a StringWriter, the
        /// declaration takes that writer's UTF-16 encoding, and the Encoding setting is not used.
        /// obj must be non-null, since its runtime type picks the serializer.
        /// </summary>
        private string ObjectToXml(object obj)
        {
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = UTF8Encoding.UTF8
            };
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add(string.Empty, string.Empty);
            var serializer = new XmlSerializer(obj.GetType(), new XmlRootAttribute("root"));
            using (var sw = new StringWriter())
            {
                using (var writer = XmlWriter.Create(sw, settings))
                {
                    serializer.Serialize(writer, obj, namespaces);
                }
                // The inner using disposes the XmlWriter before sw is read, which flushes all
                // buffered output into the StringWriter.
                return sw.ToString();
            }
        }
        #endregion
    }
}
