/*
 * Looks up retailer details at an external service by mobile number or pincode, and accepts
 * multipart file uploads from the app. The three upload methods share the same flow:
 * MultipartParser reads the stream, IsImageOrPdf screens the file name's extension, and
 * ResolveUploadPath turns a generated name into a full path inside the target folder before the
 * bytes are written. The current document upload then sends the file to a remote file API, removes
 * the local copy and records the name in the database. Every public method reports its outcome
 * through a ClientResponse, and exceptions become ResponseCode.Exception responses.
 */
using RalteVio.Entities;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using log4net;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Validation;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using System.Web.Hosting;
using DataLayer.Utility;

namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        /// <summary>
        /// Type "M" in any case posts the value as MobileNo, and any other type posts it as
        /// PincodeNo. A non-success HTTP status leaves the response as constructed. An exception,
        /// including a null type at ToUpper, yields ResponseCode.Exception with the full exception
        /// text.
        /// </summary>
        public ClientResponse<RetailerDetailsForPioneerList> GetRetailerDetails(string type, string value)
        {
            ClientResponse<RetailerDetailsForPioneerList> Response = new ClientResponse<RetailerDetailsForPioneerList>();
            RetailerDetailsForPioneerList rpioneer = new RetailerDetailsForPioneerList();
            try
            {
                using (System.Net.Http.HttpClient client = new System.Net.Http.HttpClient())
                {
                    client.DefaultRequestHeaders.Clear();
                    client.DefaultRequestHeaders.Accept
                        .Add(new System.Net.Http.Headers.MediaTypeWithQualityHeaderValue("application/x-www-form-urlencoded"));
                    client.DefaultRequestHeaders.Add("ClientId", "YOUR_CLIENT_ID");
                    client.DefaultRequestHeaders.Add("AuthPwd", "YOUR_AUTH_PASSWORD");
                    if (type.ToUpper() == "M")
                    {
                        Dictionary<string, string> formContent = new Dictionary<string, string>(){
                        {"MobileNo", value}
                    };
                        var content = new System.Net.Http.FormUrlEncodedContent(formContent);
                        // The endpoint URL comes from the MobilePioneer app setting, and .Result
                        // blocks the calling thread until the post completes.
                        System.Net.Http.HttpResponseMessage response = client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["MobilePioneer"], content).Result;
                        string responseReason = response.ReasonPhrase.ToString();
                        if (response.IsSuccessStatusCode)
                        {
                            string jsonResult = response.Content.ReadAsStringAsync().Result;
                            // The reply is parsed untyped first so the envelope's respCd and
                            // respMsg can be read beside the data payload.
                            dynamic data = JsonConvert.DeserializeObject(jsonResult);
                            var retailerdetails = data.data;
                            RetailerDetailsForPioneer rd = new RetailerDetailsForPioneer();
                            List<RetailerDetailsForPioneer> listrd = new List<RetailerDetailsForPioneer>();
                            // In the mobile reply, data is a single object. Convert.ToString turns
                            // that JSON token back into text so it can be deserialized into the
                            // typed class and wrapped in a one-item list.
                            rd = JsonConvert.DeserializeObject<RetailerDetailsForPioneer>(Convert.ToString(retailerdetails));
                            listrd.Add(rd);
                            rpioneer.data = listrd;
                            rpioneer.respCd = data.respCd;
                            rpioneer.respMsg = data.respMsg;
                            Response.IsStatus = true;
                            // A reply with no CustId still reports IsStatus true and Success, but
                            // Response.Response stays unset, which is how a caller sees that
                            // nothing was found. The list always has one item here, so only that
                            // item is checked.
                            if (rpioneer.data[0] != null && rpioneer.data[0].CustId != "" && rpioneer.data[0].CustId != null)
                                Response.Response = rpioneer;
                            Response.ResponseCode = ResponseCode.Success;
                            Response.ResponseMessage = ResponseCode.Success.ToString();
                        }
                    }
                    else
                    {
                        Dictionary<string, string> formContent = new Dictionary<string, string>(){
                        {"PincodeNo", value}
                    };
                        var content = new System.Net.Http.FormUrlEncodedContent(formContent);
                        System.Net.Http.HttpResponseMessage response = client.PostAsync(System.Configuration.ConfigurationManager.AppSettings["PinCodePioneer"], content).Result;
                        string responseReason = response.ReasonPhrase.ToString();
                        if (response.IsSuccessStatusCode)
                        {
                            string jsonResult = response.Content.ReadAsStringAsync().Result;
                            dynamic data = JsonConvert.DeserializeObject(jsonResult);
                            var retailerdetails = data.data;
                            List<RetailerDetailsForPioneer> listrd = new List<RetailerDetailsForPioneer>();
                            // The pincode reply carries data as an array, so it is deserialized
                            // straight into a list. The list may be null or empty, and the fuller
                            // check below covers both cases.
                            listrd = JsonConvert.DeserializeObject<List<RetailerDetailsForPioneer>>(Convert.ToString(retailerdetails));
                            rpioneer.data = listrd;
                            rpioneer.respCd = data.respCd;
                            rpioneer.respMsg = data.respMsg;
                            Response.IsStatus = true;
                            // Only the first entry's CustId decides whether the whole list is
                            // returned.
                            if (rpioneer.data != null && rpioneer.data.Count > 0 && rpioneer.data[0] != null && rpioneer.data[0].CustId != "" && rpioneer.data[0].CustId != null)
                                Response.Response = rpioneer;
                            Response.ResponseCode = ResponseCode.Success;
                            Response.ResponseMessage = ResponseCode.Success.ToString();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Response.IsStatus = false;
                Response.ResponseCode = ResponseCode.Exception;
                Response.ResponseMessage = ex.ToString();
                Response.Response = null;
            }
            return Response;

        }
        /// <summary>
        /// The name is combined with baseFolder and resolved by GetFullPath, so any ".." segments
        /// are applied before the prefix test. A name of "../web.config" resolves outside the base
        /// and throws UnauthorizedAccessException, which each caller's catch turns into a failure
        /// response.
        /// </summary>
        private static string ResolveUploadPath(string baseFolder, string name)
        {
            string basePath = Path.GetFullPath(baseFolder);
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePath, name));
            if (!fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                throw new UnauthorizedAccessException("Invalid file name.");
            return fullPath;
        }

        // The upload folders are served by the site, so only images (and for documents PDFs) are kept.
        public static bool IsImageOrPdf(string name, bool pdfAllowed)
        {
            // Only the extension is consulted, and the uploaded bytes are never inspected.
            // Prefixing "file" gives MimeMapping a name to look up. A name with no extension or an
            // unknown one maps to a non-image type and is refused.
            string mime = MimeMapping.GetMimeMapping("file" + Path.GetExtension(name));
            return mime.StartsWith("image/", StringComparison.OrdinalIgnoreCase) || (pdfAllowed && mime == "application/pdf");
        }

        /// <summary>
        /// For an image only, the body is written under RetailerThreeDContest as the retailer ID
        /// plus a timestamp. The caller gets back the bare file name, not the
        /// "/RetailerThreeDContest/" form built in fileName.
        /// </summary>
        public ClientResponse<string> UploadDocumentThreeDContest(string RetailerID, Stream stream)
        {
            ClientResponse<string> Response = new ClientResponse<string>();
            MultipartParser parser = new MultipartParser(stream);
            string webRootPath = string.Empty;
            string fileName = string.Empty;
            string fileName2 = string.Empty;
            string ext = string.Empty;
            try
            {
                if (parser.Success && IsImageOrPdf(parser.Filename, false))
                {
                    string filename = parser.Filename;
                    string contentType = parser.ContentType;
                    byte[] contents = parser.FileContents;
                    ext = Path.GetExtension(filename);
                    webRootPath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerThreeDContest/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    fileName = "/RetailerThreeDContest/";
                    // The stamp holds month, day, year, 12-hour time, milliseconds and AM/PM. At
                    // 14:05:09.123 the time part reads "020509123PM", so retailer "R1" gets "R1_",
                    // then the date digits, then that time part.
                    fileName2 = Convert.ToString(RetailerID) + "_" + DateTime.Now.ToString("MMddyyyyhhmmssffftt");
                    webRootPath = ResolveUploadPath(webRootPath, fileName2 + ext);
                    fileName = fileName + fileName2 + ext;
                    // FileMode.Create overwrites a file of the same name, and closing the writer
                    // also closes this stream.
                    var fStream = new FileStream(webRootPath, FileMode.Create, FileAccess.ReadWrite);
                    var bw = new BinaryWriter(fStream);
                    bw.Write(contents);
                    bw.Close();
                }
                else
                {
                    // A refused file reports IsStatus false but ResponseCode Success, so callers
                    // must tell it apart by the message.
                    Response.IsStatus = false;
                    Response.ResponseCode = ResponseCode.Success;
                    Response.ResponseMessage = "Invalid file format.";
                    return Response;
                }

                Response.IsStatus = true;
                Response.Response = fileName2 + ext;
                Response.ResponseCode = ResponseCode.Success;
                Response.ResponseMessage = ResponseCode.Success.ToString();
            }
            catch
            {
                // The exception itself is dropped, so no detail of the failure reaches the caller
                // or the log.
                Response.IsStatus = false;
                Response.ResponseCode = ResponseCode.Exception;
                Response.ResponseMessage = ResponseCode.Exception.ToString();
                Response.Response = null;
            }
            return Response;
        }

        /// <summary>
        /// This variant keeps the file locally in RetailerDocumentTemp and records it through
        /// USP_SaveDoc_Retailer_Img. PDFs are accepted as well as images.
        /// </summary>
        public ClientResponse<RetailerDocDetails> UploadRetailerDocuments_OLD(string mobile, int docType, Stream stream)
        {
            ClientResponse<RetailerDocDetails> Response = new ClientResponse<RetailerDocDetails>();
            RetailerDocDetails rDocDetails = new RetailerDocDetails();
            MultipartParser parser = new MultipartParser(stream);
            string webRootPath = string.Empty;
            string fileName = string.Empty;
            string fileName2 = string.Empty;
            string ext = string.Empty;
            try
            {
                if (parser.Success && IsImageOrPdf(parser.Filename, true))
                {
                    log.Info("UploadRetailerDocuments: " + mobile + ": Doct Type : " + docType.ToString());
                    string filename = parser.Filename;
                    string contentType = parser.ContentType;
                    byte[] contents = parser.FileContents;
                    ext = Path.GetExtension(filename);
                    webRootPath = HostingEnvironment.MapPath("~/RetailerDocumentTemp/");
                    fileName = "/RetailerDocumentTemp/";
                    fileName2 = docType.ToString() + "_" + DateTime.Now.ToString("MMddyyyyhhmmssffftt");
                    // Adding the prefix afterwards gives mobile_docType_stamp, the same order the
                    // current method builds in one step.
                    fileName2 = mobile + "_" + fileName2;

                    webRootPath = ResolveUploadPath(webRootPath, fileName2 + ext);
                    fileName = fileName + fileName2 + ext;
                    log.Info("UploadRetailerDocuments URL: " + fileName + " Mobile : " + mobile + ": Doct Type : " + docType.ToString());

                    var fStream = new FileStream(webRootPath, FileMode.Create, FileAccess.ReadWrite);
                    var bw = new BinaryWriter(fStream);
                    bw.Write(contents);

                    bw.Close();
                    // The row is written only after the file is on disk, so if writing the file
                    // throws, no row is saved.
                    using (RC_MobileEntities rc = new RC_MobileEntities())
                    {
                        rc.USP_SaveDoc_Retailer_Img(mobile, fileName2 + ext, docType);
                    }
                    log.Info("File save in RetailerDocumentTem Mobile : " + mobile + ": Doct Type : " + docType.ToString());

                }
                else
                {
                    log.Info("File format in correct for Mobile : " + mobile + ": Doct Type : " + docType.ToString());
                    Response.IsStatus = false;
                    Response.ResponseCode = ResponseCode.Success;
                    Response.ResponseMessage = "Invalid file format.";
                    return Response;
                }
                rDocDetails = new RetailerDocDetails() { FileName = fileName2 + ext, DocType = docType };
                Response.IsStatus = true;
                Response.Response = rDocDetails;
                Response.ResponseCode = ResponseCode.Success;
                Response.ResponseMessage = ResponseCode.Success.ToString();
                log.Info("Method-UploadRetailerDocuments : Mobile : " + mobile + ": Doct Type : " + docType.ToString() + "Object :" + JsonConvert.SerializeObject(rDocDetails));

            }
            catch (Exception ex)
            {
                log.Error("Exception : Mobile : " + mobile + ": Doct Type : " + docType.ToString() + ex.Message);
                Response.IsStatus = false;
                Response.ResponseCode = ResponseCode.Exception;
                Response.ResponseMessage = ResponseCode.Exception.ToString();
                Response.Response = null;
            }
            return Response;
        }

        /// <summary>
        /// The upload is written to RetailerDocumentTemp, sent to the file API, and the temp copy
        /// is deleted before the name is recorded. A failure at any of these steps throws into the
        /// catch, so no database row is written for a file the API did not accept.
        /// </summary>
        public ClientResponse<RetailerDocDetails> UploadRetailerDocuments(string mobile, int docType, Stream stream)
        {
            ClientResponse<RetailerDocDetails> Response = new ClientResponse<RetailerDocDetails>();
            RetailerDocDetails rDocDetails = new RetailerDocDetails();
            MultipartParser parser = new MultipartParser(stream);

            string tempWebRootPath = string.Empty;
            string fileName = string.Empty;
            string fileName2 = string.Empty;
            string ext = string.Empty;

            try
            {
                if (parser.Success && IsImageOrPdf(parser.Filename, true))
                {
                    log.Info("UploadRetailerDocuments : " + mobile + " DocType : " + docType.ToString());

                    string filename = parser.Filename;
                    byte[] contents = parser.FileContents;
                    ext = Path.GetExtension(filename);
                    // The stamp is sortable 24-hour time. Mobile "M1" with docType 3 gives
                    // "M1_3_", then year, month, day, hour, minute, second and milliseconds, then
                    // the original extension.
                    fileName2 = mobile + "_" + docType.ToString() + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff");
                    fileName = fileName2 + ext;

                    // Save locally first
                    tempWebRootPath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    // The folder is created first because WriteAllBytes does not create missing
                    // folders.
                    if (!Directory.Exists(tempWebRootPath))
                        Directory.CreateDirectory(tempWebRootPath);
                    string tempFilePath = ResolveUploadPath(tempWebRootPath, fileName);
                    File.WriteAllBytes(tempFilePath, contents);


                    // The remote folder sits under the Environment app setting and is appended to
                    // the URL query as is, without encoding.
                    string folderName = @"ROOTS_RET_EMP_WCF/" + ConfigurationManager.AppSettings["Environment"] + "/RetailerDocuments";

                    // Task.Run moves the await off the request context before GetResult blocks on
                    // it.
                    var uploadResult = Task.Run(async () =>
                    {
                        return await HttpClientHelper.UploadFileAsync(
                            ConfigurationManager.AppSettings["IAG_API_BaseUrl"] + "api/File/upload?folderName=" + folderName, tempFilePath);
                    }).GetAwaiter().GetResult();
                    // The API's reply text is the only success signal: it must contain
                    // "successfully" in any case. When it does not, the delete below is skipped
                    // and the temp file stays in place.
                    if (!uploadResult.ToLower().Contains("successfully"))
                        throw new Exception("File upload failed.");

                    // Delete temp file after upload
                    if (File.Exists(tempFilePath))
                    {
                        // With the temp file gone, a later SaveRetailerDocuments call for this
                        // name finds no file to upload and only writes its document row.
                        File.Delete(tempFilePath);
                    }

                    // Save DB record
                    using (RC_MobileEntities rc = new RC_MobileEntities())
                    {
                        // The row stores the bare name with its extension, not a folder path,
                        // against the mobile number and docType.
                        rc.USP_SaveDoc_Retailer_Img(mobile, fileName, docType);
                    }

                    rDocDetails = new RetailerDocDetails()
                    {
                        FileName = fileName,
                        DocType = docType
                    };

                    Response.IsStatus = true;
                    Response.Response = rDocDetails;
                    Response.ResponseCode = ResponseCode.Success;
                    Response.ResponseMessage = ResponseCode.Success.ToString();

                    log.Info("Retailer Document Uploaded Successfully : " + fileName);
                }
                else
                {
                    Response.IsStatus = false;
                    Response.ResponseCode = ResponseCode.Success;
                    // There is no early return here. Control falls through to the final return
                    // with IsStatus false and ResponseCode Success.
                    Response.ResponseMessage = "Invalid file format.";
                }

            }
            catch (Exception ex)
            {
                log.Error("UploadRetailerDocuments Exception : " + ex);
                Response.IsStatus = false;
                Response.ResponseCode = ResponseCode.Exception;
                // Unlike the other upload methods, this one passes the exception message back to
                // the caller, such as "File upload failed." or "Invalid file name.".
                Response.ResponseMessage = ex.Message;
                Response.Response = null;
            }
            return Response;
        }
    }
}
