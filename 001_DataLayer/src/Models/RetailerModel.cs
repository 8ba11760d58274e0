/*
 * Data-access layer for a retailer mobile app. Each public method opens its own RC_MobileEntities
 * context, runs one or more views or stored procedures, maps the rows into service entities and
 * wraps the outcome in a ClientResponse with IsStatus, ResponseCode, ResponseMessage and Response.
 * Calls share no state apart from the static logger and the process-wide Debug.AutoFlush flag that
 * some methods set, so they can run in any order. The only calls between methods are
 * UpdateProfileVerificationDetails invoking WhatsAppOPT and InsertQuizAnswers invoking
 * ObjectToXml. A few methods also call external HTTP APIs whose base URLs and keys come from
 * configuration, and write database rows before or after those calls. Most failures are caught and
 * turned into an Error response; UploadRetailerImage and StreamToByte have no catch and let
 * exceptions reach the caller.
 */
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity.Infrastructure;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Hosting;
using System.Xml;
using System.Xml.Serialization;
using log4net;
using Newtonsoft;
using Newtonsoft.Json;
using System.Web.Script.Serialization;
using System.Data.Entity.Core.Objects;

namespace DataLayer.Models
{
    /// <summary>
    /// Holds no instance fields. Every method creates and disposes its own context, so no call
    /// depends on an earlier one or on the instance it runs on.
    /// </summary>
    public class RetailerModel
    {
        /// <summary>
        /// One log4net logger for the class. GetCurrentMethod().DeclaringType resolves to
        /// RetailerModel when the type is initialised, so every log line is tagged with this class
        /// name.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Returns one page of up to ten retailers linked to UserID, sorted by bp_name, each with
        /// its latest profile image URL. The page is cut on the server with Skip/Take, and the rows
        /// are then mapped in memory. Any exception, including a command timeout, yields IsStatus
        /// false, ResponseCode.Error and the full exception text in ResponseMessage.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetails(long UserID, int _PageIndex)
        {

            long? _userid = Convert.ToInt64(UserID);
            // Debug.AutoFlush is a static, process-wide setting, so this changes flushing for
            // every Debug listener in the process, not just for this call.
            Debug.AutoFlush = true;
            ClientResponse<List<RetailerEntity>> objClientResponse = new ClientResponse<List<RetailerEntity>>();

            Retailer objRetailer = new Retailer();
            objRetailer.RetailerList = new List<RetailerEntity>();
            RetailerEntity _objRetailer;
            List<RetailerEntity> outp;
            int _PageSize = 0;
            int paging = 10;
            try
            {

                // The context is disposed at the end of this block, so every database access must
                // finish before the block closes. That includes the per-row image lookups inside
                // the Select below. The command timeout set on the next line is in seconds and
                // applies to every command run on this context.
                using (var _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 500000;
                    _objRetailer = new RetailerEntity();
                    outp = new List<RetailerEntity>();
                    _PageSize = 0;
                    paging = 10;

                    // Skip(paging * _PageIndex).Take(paging) makes _PageIndex zero-based. With
                    // paging 10, index 0 returns rows 1 to 10, and index 2 skips 20 rows and
                    // returns rows 21 to 30 in bp_name order. AsNoTracking keeps these read-only
                    // rows out of the change tracker.
                    var output = _entity.VW_BP_RET.AsNoTracking().Where(q => q.User_Id == UserID).OrderBy(q => q.bp_name).Skip(paging * _PageIndex).Take(paging);
                    // AsEnumerable switches to LINQ to Objects: the query above executes here and
                    // the projection runs in memory. Dates use the fixed yyyy-MM-dd pattern, and a
                    // null date becomes an empty string. bp_qual_dt goes through Convert.ToString
                    // instead, which gives an empty string for null but the current culture's
                    // default format otherwise. ImageURl runs its own query per retailer: the
                    // newest row by CreatedOn for that bp_id whose coll_type matches
                    // RETAILERPROFILE in any letter case. A missing URL is returned as an empty
                    // string.
                    outp.AddRange(
                        output.AsEnumerable()
                        .Select(y => new RetailerEntity()
                        {
                            _User_Id = y.User_Id,
                            _bp_id = y.bp_id,
                            _bp_owner_name = y.bp_owner_name,
                            _bp_name = y.bp_name,
                            _bp_name_type = y.bp_name_type,
                            _bp_loyalty_id = y.bp_loyalty_id,
                            _bp_loyalty_card_type = y.bp_loyalty_card_type,
                            _bp_add1 = y.bp_add1,
                            _bp_add2 = y.bp_add2,
                            _bp_state = y.bp_state,
                            _bp_rmn = y.bp_rmn,
                            _bp_phone2 = y.bp_phone2,
                            _bp_cat = y.bp_cat,
                            _bp_pareto_flag = y.bp_pareto_flag,
                            _bp_enroll_dt = y.bp_enroll_dt.HasValue == true ? y.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lasttrans_dt = y.bp_lasttrans_dt.HasValue == true ? y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_qual_dt = Convert.ToString(y.bp_qual_dt),
                            _bp_lastredeem_dt = y.bp_lastredeem_dt.HasValue == true ? y.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lati = y.bp_lati,
                            _bp_long = y.bp_long,
                            _bp_status = Convert.ToInt32(y.bp_status),
                            _bp_data_entry_till = y.bp_data_entry_till.HasValue == true ? y.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_data_verified_till = y.bp_data_verified_till.HasValue == true ? y.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_Revenue_Classification = y.bp_Revenue_Classification,
                            ThreeDContest = Convert.ToBoolean(y.ThreeDContest),
                            ImageURl = _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() == null ? "" : _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault()
                        }));
                    if (outp != null)
                    {
                        // On success Response carries the mapped list. It is an empty list rather
                        // than null when the user has no retailers on the requested page.
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = outp;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.ResponseCode = ResponseCode.NORecordFound;
                        objClientResponse.ResponseMessage = "Fail";
                        objClientResponse.Response = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // ex.ToString() includes the exception type, message and stack trace, and all of
                // it is returned to the caller as ResponseMessage.
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Search variant of GetRetailerDetails. The user ID is passed as a string together with
        /// seachFilter to a stored procedure, which decides which rows match. Sorting by bp_name
        /// then happens in memory on the procedure's result, and every returned row gets the same
        /// mapping and image lookup as in GetRetailerDetails.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsSeach(long UserID, string seachFilter, int _PageIndex)
        {
            long? _userid = Convert.ToInt64(UserID);
            Debug.AutoFlush = true;
            ClientResponse<List<RetailerEntity>> objClientResponse = new ClientResponse<List<RetailerEntity>>();

            Retailer objRetailer = new Retailer();
            objRetailer.RetailerList = new List<RetailerEntity>();
            RetailerEntity _objRetailer;
            List<RetailerEntity> outp;
            int _PageSize = 0;
            int paging = 10;
            try
            {
                using (var _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 500000;
                    _objRetailer = new RetailerEntity();
                    outp = new List<RetailerEntity>();
                    _PageSize = 0;
                    paging = 10;
                    

                    // A procedure result is a plain enumerable, so OrderBy here sorts after the
                    // rows are read, not in SQL. Such a result can be enumerated only once, which
                    // the single AddRange below does.
                    var output = _entity.USP_GETRETAILERFORSEACH(System.Convert.ToString(UserID), seachFilter).OrderBy(q => q.bp_name);
                    // The mapping matches GetRetailerDetails field for field, so a new column has
                    // to be added in both places. The image lookup again runs one query per row
                    // while the context is still open.
                    outp.AddRange(
                        output.AsEnumerable()
                        .Select(y => new RetailerEntity()
                        {
                            _User_Id = y.User_Id,
                            _bp_id = y.bp_id,
                            _bp_owner_name = y.bp_owner_name,
                            _bp_name = y.bp_name,
                            _bp_name_type = y.bp_name_type,
                            _bp_loyalty_id = y.bp_loyalty_id,
                            _bp_loyalty_card_type = y.bp_loyalty_card_type,
                            _bp_add1 = y.bp_add1,
                            _bp_add2 = y.bp_add2,
                            _bp_state = y.bp_state,
                            _bp_rmn = y.bp_rmn,
                            _bp_phone2 = y.bp_phone2,
                            _bp_cat = y.bp_cat,
                            _bp_pareto_flag = y.bp_pareto_flag,
                            _bp_enroll_dt = y.bp_enroll_dt.HasValue == true ? y.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lasttrans_dt = y.bp_lasttrans_dt.HasValue == true ? y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_qual_dt = Convert.ToString(y.bp_qual_dt),
                            _bp_lastredeem_dt = y.bp_lastredeem_dt.HasValue == true ? y.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lati = y.bp_lati,
                            _bp_long = y.bp_long,
                            _bp_status = Convert.ToInt32(y.bp_status),
                            _bp_data_entry_till = y.bp_data_entry_till.HasValue == true ? y.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_data_verified_till = y.bp_data_verified_till.HasValue == true ? y.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_Revenue_Classification = y.bp_Revenue_Classification,
                            ThreeDContest = Convert.ToBoolean(y.ThreeDContest),
                            ImageURl = _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() == null ? "" : _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault()
                        }));
                    if (outp != null)
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = outp;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.ResponseCode = ResponseCode.NORecordFound;
                        objClientResponse.ResponseMessage = "Fail";
                        objClientResponse.Response = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // As in the other readers, the failure detail reaches the caller only as text in
                // ResponseMessage, with Response null.
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        public ClientResponse<string> UploadRetailerImage(string RetailerID, string Channel, Stream stream)
        {
            ClientResponse<string> objClientResponse = new ClientResponse<string>();
            MultipartParser mp = new MultipartParser(stream);
            // When parsing fails, the response is returned as constructed, with none of its fields
            // set here.
            if (mp.Success)
            {
                string filename = mp.Filename;
                string ctype = mp.ContentType;
                Byte[] contentByte = mp.FileContents;
                // Path.GetExtension keeps the leading dot, e.g. ".png". The empty-string fallback
                // keeps the later concatenations from working with null.
                string extension = Path.GetExtension(mp.Filename) ?? string.Empty;
                // Only the extension is checked, mapped through MimeMapping by appending it to a
                // dummy name. "file.jpg" maps to image/jpeg and passes. "file.pdf" maps to
                // application/pdf and is rejected. With no extension the name is just "file",
                // which maps to application/octet-stream and is rejected with "Invalid file type".
                if (!MimeMapping.GetMimeMapping("file" + extension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    objClientResponse.IsStatus = false;
                    objClientResponse.Response = null;
                    objClientResponse.ResponseCode = ResponseCode.Failed;
                    objClientResponse.ResponseMessage = "Invalid file type";
                    return objClientResponse;
                }
                string filePath = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "ProfileImage/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                // filePath is the physical location on disk, while RootFilepath is the
                // site-relative form that is stored and returned. Both get the same name appended,
                // so they point to the same file.
                string RootFilepath = "/ProfileImage/";

                // determine a unique file name in current directory
                string uniqueName = Guid.NewGuid().ToString("N");
                // Format "N" yields 32 hex digits without hyphens. That name plus the extension is
                // appended to both paths, and the uploaded file's own name is not kept.
                filePath += uniqueName + extension;
                RootFilepath += uniqueName + extension;
                // FileMode.Create creates the file or truncates an existing one. The ProfileImage
                // folder must already exist; otherwise a DirectoryNotFoundException propagates to
                // the caller.
                FileStream objfilestream = new FileStream(filePath, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter binywrite1 = new BinaryWriter(objfilestream);
                binywrite1.Write(contentByte);
                // Closing the BinaryWriter also closes the FileStream it wraps, which flushes the
                // bytes to disk before the database row is written.
                binywrite1.Close();
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // The file is already on disk at this point, so if this call throws, the file
                    // stays and the exception propagates to the caller.
                    _entity.USP_SaveRetailerImage(RetailerID, Channel, RootFilepath);
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = RootFilepath;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            return objClientResponse;
        }

        /// <summary>
        /// Copies the rest of a readable stream into a new byte array by reading 16 KB chunks until
        /// Read returns 0. A 40 KB stream takes reads of 16, 16 and 8 KB plus a final zero-length
        /// read. The stream is read from its current position and is neither rewound nor disposed
        /// here.
        /// </summary>
        public static byte[] StreamToByte(Stream stream)
        {
            byte[] buffer = new byte[16 * 1024];
            using (MemoryStream ms = new MemoryStream())
            {
                int read;
                while ((read = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    ms.Write(buffer, 0, read);
                }
                return ms.ToArray();
            }
        }

        /// <summary>
        /// Lists every contest round from a view, sorted by Round_ID. An empty view gives a Success
        /// response with an empty list.
        /// </summary>
        public ClientResponse<List<DurationThreeDContestEntity>> GetDurationThreeDContest()
        {
            ClientResponse<List<DurationThreeDContestEntity>> objClientResponse = new ClientResponse<List<DurationThreeDContestEntity>>();
            List<DurationThreeDContestEntity> DurationThreeDContestList = new List<DurationThreeDContestEntity>();

            try

            {

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.VW_ThreeD_ContestRoundMaster.AsNoTracking();
                    // Round_Name.ToString() throws on a null name, which sends the whole call to
                    // the Error branch rather than skipping that round.
                    DurationThreeDContestList.AddRange(
                        output.AsEnumerable().Select(v => new DurationThreeDContestEntity()
                        {
                            Round_ID = v.Round_ID,
                            Round_Name = v.Round_Name.ToString(),
                            StartDate = v.StartDate,
                            EndDate = v.EndDate
                        }).ToList());

                    // OrderBy returns a new sequence, hence the reassignment. The sort is stable,
                    // so rounds with equal Round_ID keep the view's order.
                    DurationThreeDContestList = DurationThreeDContestList.OrderBy(q => q.Round_ID).ToList();

                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = DurationThreeDContestList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Returns the question definitions for one program, filtered in SQL by ProgramId and
        /// sorted in memory by RecordID. ScreenOrder and Weightage are passed through unchanged.
        /// </summary>
        public ClientResponse<List<QuestionThreeDContestEntity>> GetQuestionThreeDContest(int ProgramId)
        {
            ClientResponse<List<QuestionThreeDContestEntity>> objClientResponse = new ClientResponse<List<QuestionThreeDContestEntity>>();
            List<QuestionThreeDContestEntity> OutputList = new List<QuestionThreeDContestEntity>();

            try

            {

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                   
                    var output = _entity.VW_ThreeDContestQuestionMaster.AsNoTracking().Where(q => q.ProgramId == ProgramId);
                    // QuestionName.ToString() throws for a null name, which turns the whole
                    // response into Error instead of dropping that question.
                    OutputList.AddRange(
            output.AsEnumerable()
            .Select(v => new QuestionThreeDContestEntity()
            {
                RecordID = v.RecordID,
                QuestionID = v.QuestionID,
                QuestionName = v.QuestionName.ToString(),
                ScreenOrder = v.ScreenOrder,
                Weightage = v.Weightage,
                ProgramId = v.ProgramId
            }).ToList());


                    OutputList = OutputList.OrderBy(q => q.RecordID).ToList();

                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = OutputList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Returns every stored contest response for a user, with no paging and no explicit
        /// ordering, so rows come back in the order the view yields them.
        /// </summary>
        public ClientResponse<List<ResponseThreeDContestEntity>> GetResponseThreeDContest(string UserID)
        {
            string _userid = Convert.ToString(UserID);
            Debug.AutoFlush = true;
            ClientResponse<List<ResponseThreeDContestEntity>> objClientResponse = new ClientResponse<List<ResponseThreeDContestEntity>>();

            Retailer objRetailer = new Retailer();

            ResponseThreeDContestEntity _objRetailer;
            List<ResponseThreeDContestEntity> _ResponseThreeDContestList;

            try
            {

                using (var _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 500000;
                    _objRetailer = new ResponseThreeDContestEntity();
                    _ResponseThreeDContestList = new List<ResponseThreeDContestEntity>();


                    var output = _entity.VW_ThreeDContestResponse.AsNoTracking().Where(q => q.UserID == UserID);
                    // AnsQ0 goes through Convert.ToDecimal, so a null value becomes 0. AnsQ1 to
                    // AnsQ5 are copied as they are, and RetailerID and UserID are turned into
                    // strings.
                    _ResponseThreeDContestList.AddRange(
                        output.AsEnumerable()
                        .Select(y => new ResponseThreeDContestEntity()
                        {
                            RecordID = y.RecordID,
                            RetailerID = y.RetailerID.ToString(),
                            UserID = y.UserID.ToString(),
                            ContestRound = y.ContestRound,
                            AnsQ0 = Convert.ToDecimal(y.AnsQ0),
                            AnsQ1 = y.AnsQ1,
                            AnsQ2 = y.AnsQ2,
                            AnsQ3 = y.AnsQ3,
                            AnsQ4 = y.AnsQ4,
                            AnsQ5 = y.AnsQ5,
                            image_URL = y.image_URL,
                            CreatedOn = y.CreatedOn
                        }));
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = _ResponseThreeDContestList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Saves one contest answer set through a stored procedure and returns the points the
        /// procedure reports for the round. The points arrive through the Roundpoints output
        /// parameter, which is read only after the procedure call completes.
        /// </summary>
        public ClientResponse<decimal> InsertResponseThreeDContest(InsertThreeDContestEntity model)
        {
            ClientResponse<decimal> objClientResponse = new ClientResponse<decimal>();
            string _output = string.Empty;
            // Declared as a string output parameter. The procedure fills its Value, which is then
            // converted with Convert.ToDecimal under the current culture, so "12.5" yields 12.5
            // where the culture uses a dot as decimal separator.
            ObjectParameter Roundpoints = new ObjectParameter("Roundpoints", typeof(string));
            try
            {
                string CumImage = string.Empty;

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    
                    CumImage = model.image_URL;
                    _entity.sp_InsertThreeDContest(model.RetailerID, model.UserID, model.ContestRound, model.AnsQ0, model.AnsQ1, model.AnsQ2, model.AnsQ3, model.AnsQ4, model.AnsQ5, CumImage, model.Lat, model.Long, model.Liquidation, Roundpoints,model.ProgramId);
                }
                if (_output != null)
                {
                    objClientResponse.IsStatus = true;
                    // If the procedure leaves Roundpoints NULL, Value is DBNull and
                    // Convert.ToDecimal throws, so the catch returns Error with Response 0.
                    objClientResponse.Response = Convert.ToDecimal(Roundpoints.Value);
                    objClientResponse.ResponseCode = ResponseCode.Success;
                    objClientResponse.ResponseMessage = "Success";
                }
                else
                {
                    objClientResponse.IsStatus = true;
                    objClientResponse.ResponseCode = ResponseCode.NORecordFound;
                    objClientResponse.ResponseMessage = "Fail";
                    objClientResponse.Response = 0;
                }
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = 0;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Returns the contest enable rows for a user and turns each stored image file name into a
        /// full path under the configured ImagePath. When the procedure returns nothing, a single
        /// placeholder with Status "false" and empty strings is returned instead.
        /// </summary>
        public ClientResponse<List<GetSIOThreeDContestEnableStatus>> GetSIOThreeDContestEnable(int UserID)
        {
            ClientResponse<List<GetSIOThreeDContestEnableStatus>> objClientResponse = new ClientResponse<List<GetSIOThreeDContestEnableStatus>>();

            try
            {

                List<GetSIOThreeDContestEnableStatus> _g = new List<GetSIOThreeDContestEnableStatus>();
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    List<USP_GetSIOThreeDContestEnable_Result> _USP_GetSIOThreeDContestEnable_Result = _entity.USP_GetSIOThreeDContestEnable(UserID).ToList();

                    // Each image path is the ImagePath setting, then a fixed folder, then the
                    // stored name. With ImagePath "X/" and Image_Url "a.png", ImageURl becomes
                    // "X/ThreeDContestCollaterals/a.png". ImagePath must carry its own trailing
                    // separator, and a missing setting concatenates as empty. Convert.ToInt16
                    // throws OverflowException for a ProgramId above 32767, which ends in the
                    // Error branch.
                    _g.AddRange(
                        _USP_GetSIOThreeDContestEnable_Result
                        .ToList()
                        .Select(v => new GetSIOThreeDContestEnableStatus()
                        {
                            Status = v.Status,
                            ImageURl = (ConfigurationManager.AppSettings["ImagePath"]) +"ThreeDContestCollaterals/"+v.Image_Url,
                            BannerImage = (ConfigurationManager.AppSettings["ImagePath"]) + "ThreeDContestCollaterals/" + v.BannerImage,
                            ProgramId = Convert.ToInt16(v.ProgramId),
                            RoundStartDate = v.RoundStartDate,
                            RoundEndDate = v.RoundEndDate,
                            CollateralDate = v.CollateralDate,
                            Title = v.Title,
                            IconImage = (ConfigurationManager.AppSettings["ImagePath"]) + "ThreeDContestCollaterals/" + v.IconImage

                        })
                        );

                    // The placeholder guarantees that Response[0] exists on every Success response
                    // from this method.
                    if (_g.Count == 0)
                    {
                        GetSIOThreeDContestEnableStatus r = new GetSIOThreeDContestEnableStatus
                        {
                            Status = "false",
                            ImageURl = "",
                            BannerImage = "",
                            ProgramId = 0,
                            Title= "",
                            RoundStartDate = "",
                            RoundEndDate = "",
                            CollateralDate = "",
                            IconImage = ""
                        };
                        _g.Add(r);
                    }
                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = _g;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Passes the two date strings unchanged to the procedure, which does any parsing and range
        /// filtering, and maps each row to its four ID fields. An empty result gives Success with
        /// an empty list.
        /// </summary>
        public ClientResponse<List<RootsEntity>> GetRootID(string fromDate, string toDate)
        {
            ClientResponse<List<RootsEntity>> objClientResponse = new ClientResponse<List<RootsEntity>>();
            List<RootsEntity> _objouput = new List<RootsEntity>();

            try

            {

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetRootID(fromDate, toDate);
                    _objouput.AddRange(
                        output.AsEnumerable().Select(v => new RootsEntity()
                        {
                            RootsID = v.RootsID,
                            CPRetailerID = v.CPRetailerID,
                            SeedRetailerID = v.SeedRetailerID,
                            LOB = v.LOB
                        }).ToList());

                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = _objouput;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Looks up a retailer by mobile number together with the AssetCode setting. It then adds
        /// the help-desk e-mail and toll-free number read from the app field-value view. The
        /// request and the serialized response are both logged.
        /// </summary>
        public ClientResponse<RetailerMasterCheckMobile> CheckRetailerMasterMobileExists(string mobile)
        {
            log.Info("Check Mobile Exists for mobile : " + mobile);
            ClientResponse<RetailerMasterCheckMobile> objClientResponse = new ClientResponse<RetailerMasterCheckMobile>();
            RetailerMasterCheckMobile _output = new RetailerMasterCheckMobile();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_Check_Retailer_Master_Mobile(mobile, ConfigurationManager.AppSettings["AssetCode"]);
                    // SingleOrDefault allows at most one row. Two rows throw
                    // InvalidOperationException. No row leaves _output null, so the HelpDeskEmail
                    // assignment below throws. Both cases end in the Error response. Status and
                    // IsRetailerDeleted go through Convert.ToBoolean, so a null becomes false.
                    _output = output.AsEnumerable()
                        .Select(y => new RetailerMasterCheckMobile()
                        {
                            Status = Convert.ToBoolean(y.Status),
                            VerificationCode = y.Verification_Code,
                            CPRetailerID = (y.CPRetailerID),
                            LCN = (y.LCN),
                            LOB = (y.LOB),
                            SEEDRetailerID = (y.SEEDRetailerID),
                            RootsID = (y.RootsID),
                            IsNewRetailer = (y.IsNewRetailer),
                            IsPartialRetailer = (y.IsPartialRetailer),
                            RetailerType = (y.RetailerType),
                            IsRetailerDeleted = Convert.ToBoolean(y.IsRetailerDeleted)
                        })
                        .SingleOrDefault();
                    // Each of these Field_Name values must exist exactly once in the view. A
                    // missing row makes .Field_Value throw on null, and a duplicate makes
                    // SingleOrDefault throw; either way the call returns Error.
                    _output.HelpDeskEmail = _entity.VW_RC_App_Field_Values.Where(x => x.Field_Name == "HelpdeskEmailID").SingleOrDefault().Field_Value;
                    _output.TollFree = _entity.VW_RC_App_Field_Values.Where(x => x.Field_Name == "TollFree").SingleOrDefault().Field_Value;
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = _output;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                log.Error("Exception : " + ex.Message);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            // Logged outside the try, so Error responses are recorded too, with ResponseMessage
            // holding the full exception text.
            log.Info("Method-CheckRetailerMasterMobileExists-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }
        /// <summary>
        /// Validates a PIN code through a procedure that returns one string. ResponseCode is
        /// Success whenever the call completes; only the message changes. When the procedure
        /// returns "false", Response is "false" and ResponseMessage is a user-facing not-available
        /// text. Any other value, including null, gives "Success".
        /// </summary>
        public ClientResponse<string> CheckPincodeExists(int pincode)
        {
            ClientResponse<string> objClientResponse = new ClientResponse<string>();
            string _output = string.Empty;
            try
            {
                log.Info("Check Exists for pincode : " + pincode);
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // SingleOrDefault gives null when the procedure yields no row and throws when
                    // it yields more than one; the second case ends in the Error branch.
                    var output = _entity.USP_ValidatePINCode(pincode).SingleOrDefault();
                    _output = output;
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = _output;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = _output == "false" ? "Entered PIN code is not available in ROOTS. Please review it again or contact our Lanvolix representative or call 18000000100" : "Success";
            }
            catch (Exception ex)
            {
                log.Error("Exception : " + ex.Message);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }
        /// <summary>
        /// Returns the code/name pairs of accepted proof types from a procedure that takes no
        /// input; no filtering is applied here.
        /// </summary>
        public ClientResponse<List<GovernmentProof>> GetGovernmentProof()
        {
            ClientResponse<List<GovernmentProof>> objClientResponse = new ClientResponse<List<GovernmentProof>>();
            List<GovernmentProof> proofList = new List<GovernmentProof>();
            try

            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_SelectGovt_Proof_Master().ToList();

                    // Code is turned into text with ToString(), so a numeric code such as 5 is
                    // returned as "5".
                    proofList.AddRange(
                        output.AsEnumerable().Select(v => new GovernmentProof()
                        {
                            Code = v.Code.ToString(),
                            Name = v.Name
                        }).ToList());


                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = proofList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }
        /// <summary>
        /// Returns the retailers the procedure lists for the given code. It maps database column
        /// names such as Retailer_id, Firm_Name, Primary_Mobile and SEED_SubTerritoryCode onto the
        /// service field names.
        /// </summary>
        public ClientResponse<List<RetailerStatus>> GetRetailerStatusForApproval(string code)
        {
            log.Info("Method-GetRetailerStatusForApproval-code" + code);
            ClientResponse<List<RetailerStatus>> objClientResponse = new ClientResponse<List<RetailerStatus>>();
            List<RetailerStatus> proofList = new List<RetailerStatus>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_SelectRetailerStatus(code);

                    proofList.AddRange(
                        output.AsEnumerable().Select(v => new RetailerStatus()
                        {
                            Name = v.Name,
                            RetailerID = v.Retailer_id,
                            FirmName = v.Firm_Name,
                            MobileNo = v.Primary_Mobile,
                            State = v.State,
                            District = v.District,
                            SubTerritoryCode = v.SubTerritoryCode,
                            VerificationCode = v.VerificationCode,
                            VerificationStatus = v.VerificationStatus,
                            SEEDSubTerritoryCode = v.SEED_SubTerritoryCode
                        }).ToList());


                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = proofList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                log.Error("Method-GetRetailerStatusForApproval-Exception : " + ex.Message);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            log.Info("Method-GetRetailerStatusForApproval-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }

        /// <summary>
        /// Records a verification decision for a retailer, may trigger member enrollment, and may
        /// register a messaging opt-in. The steps run in a fixed order: the update procedure, a
        /// fresh status check, enrollment when three conditions hold, then the opt-in using values
        /// the update procedure returned. Response is true whenever the update returned more than
        /// zero, even if enrollment fails. Only the catch turns the call into Error.
        /// </summary>
        public ClientResponse<bool> UpdateProfileVerificationDetails(RetailerProfileVerificationEntity profileUpdate)
        {
            log.Info("Method-UpdateProfileVerificationDetails-" + JsonConvert.SerializeObject(profileUpdate));
            ClientResponse<bool> objClientResponse = new ClientResponse<bool>();
            string whatsApp = "";
            try
            {
                // Output parameters for the retailer's primary mobile number and opt-in flag, both
                // starting as empty strings. The update procedure fills them during the call
                // below, and they are read near the end of the method.
                ObjectParameter MobileNumber = new ObjectParameter("Primary_Mobile","");
                ObjectParameter Whatsapp = new ObjectParameter("WhatsApp", "");
                int _output = 0;
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // The returned int decides success: a value greater than zero counts as an
                    // applied update in every branch below.
                    _output = _entity.USP_Update_Profile_Verification_Details(profileUpdate.RetailerID, profileUpdate.SubTerritoryCode, profileUpdate.Verification_Code, profileUpdate.SalesPersonCode, profileUpdate.RejectReason, profileUpdate.CounterType,MobileNumber,Whatsapp);
                   
                }
                var checkStatus = 0;
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // Runs in a second context after the update procedure has finished, and
                    // converts the first result row to an int. An empty result throws
                    // ArgumentOutOfRangeException and the call returns Error, even though the
                    // update has already run.
                    checkStatus = Convert.ToInt32(_entity.USP_CheckRetailerVerificationStatus(profileUpdate.RetailerID).ToList()[0].ToString());
                }
                // Enrollment is attempted only when the status check returns 1, the update
                // returned more than zero and Verification_Code is 1. For example, a decision with
                // Verification_Code 2 skips straight to the plain success/failure branch.
                if (checkStatus == 1 && _output > 0 && profileUpdate.Verification_Code == 1)
                {
                    // ACRENEXT MEMBER ENROLLMENT
                    string MessageCode = string.Empty;
                    string Message = string.Empty;
                    var objPB = new PBAPIConsumption();
                    // MemberEnrollment reports its outcome through the two out strings.
                    // MessageCode "1" with Message "SUCCESS" in any letter case is full success.
                    // Every outcome of this block still returns Success with Response true; other
                    // outcomes only log the retailer ID.
                    objPB.MemberEnrollment(profileUpdate.RetailerID, out MessageCode, out Message,profileUpdate.SalesPersonCode);
                    if (MessageCode == "1")
                    {
                        if(Message.ToUpper() == "SUCCESS")
                        {
                            objClientResponse.IsStatus = true;
                            objClientResponse.Response = true;
                            objClientResponse.ResponseCode = ResponseCode.Success;
                            objClientResponse.ResponseMessage = "Success";
                        } else
                        {
                            log.Info("Method-UpdateProfileVerificationDetails-Failed-Retailer ID" + profileUpdate.RetailerID);
                            objClientResponse.IsStatus = true;
                            objClientResponse.Response = true;
                            objClientResponse.ResponseCode = ResponseCode.Success;
                            objClientResponse.ResponseMessage = "Success";
                        }
                    }
                    else
                    {
                        log.Info("Method-UpdateProfileVerificationDetails-Failed-Retailer ID" + profileUpdate.RetailerID);
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = true;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                }
                else
                {
                    // Without enrollment, Response reflects only the update result. When the
                    // update returned zero or less, ResponseMessage is "Failed" and Response is
                    // false, but ResponseCode stays Success.
                    if (_output > 0)
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = true;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = false;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Failed";
                    }
                }

                // DBNull.ToString() is an empty string, so a NULL from the procedure becomes ""
                // here rather than failing. The opt-in check below is an exact, case-sensitive
                // match on "YES".
                string Mobile = MobileNumber.Value.ToString();
                whatsApp = Whatsapp.Value.ToString();
                    log.Info("Method-UpdateProfileVerificationDetails WhatsApp : " + whatsApp + " RetailerID:" + profileUpdate.RetailerID + " mobile:" + Mobile);

                if (whatsApp == "YES" && Mobile != null && Mobile != String.Empty)
                {
                    // WhatsAppOPT catches and logs its own exceptions, so a failure there leaves
                    // the response built above unchanged.
                    WhatsAppOPT(Mobile, profileUpdate.RetailerID, "YES");
                }
            }
            catch (Exception ex)
            {
                log.Info("Exception-Method-UpdateProfileVerificationDetails-" + ex.Message);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = false;
            }
            log.Info("Method-UpdateProfileVerificationDetails-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }

        /// <summary>
        /// Posts an opt-out when OptInOut is "NO" and an opt-in for any other value, with the
        /// mobile number and retailer ID in the query string of the configured base URL. The
        /// request body is empty and the reply is only logged. Any exception, including a
        /// WebException for an error status code, is logged at Info and swallowed, so callers get
        /// no result.
        /// </summary>
        public static void WhatsAppOPT(string Mobile, string RetailerId, string OptInOut)
        {
            log.Info("WhatsAppOPT Mobile: " + Mobile + " RetailerId: " + RetailerId);
            try
            {

                // The configured value is a base that the endpoint name is appended to, so it
                // needs its trailing slash. Base "B/" with an opt-in gives
                // "B/insertWhatsAppOptin?mobileNumber=M&remark=R" for mobile M and retailer R.
                var uri = Utility.AzureKeyValues.WhatsAppAPI.URL;

                if (OptInOut == "NO")
                {
                    uri = uri + "updateWhatsAppOptout?mobileNumber=" + Mobile + "&remark=" + RetailerId;
                }
                else
                {
                    uri = uri + "insertWhatsAppOptin?mobileNumber=" + Mobile + "&remark=" + RetailerId;
                }

                string whatsAppResponse;
                var httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                httpWebRequest.ContentType = "application/json";
                httpWebRequest.Method = "POST";
                // Headers.Add(string) takes one "Name:Value" string, so each configured header
                // must already be in that form. A string without a colon throws ArgumentException,
                // which ends in the catch.
                httpWebRequest.Headers.Add(Utility.AzureKeyValues.WhatsAppAPI.WhatsAppHeaderauthKey);
                httpWebRequest.Headers.Add(Utility.AzureKeyValues.WhatsAppAPI.WhatsAppHeadermethodName);
                httpWebRequest.Headers.Add(Utility.AzureKeyValues.WhatsAppAPI.WhatsAppHeadersharedWith);

                // Opening and closing the request stream without writing to it sends a POST with
                // an empty body.
                using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                {
                    streamWriter.Flush();
                    streamWriter.Close();
                }
                var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();
                using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                {
                    var result = streamReader.ReadToEnd();
                    // The reply is parsed as JSON and turned back into a string only for the log
                    // line. A reply that is not valid JSON throws here and is logged through the
                    // catch.
                    var jsondata = JsonConvert.DeserializeObject<dynamic>(result);
                    whatsAppResponse = Convert.ToString(jsondata);
                }
                log.Info("WhatsAppOPT Mobile: " + Mobile + " RetailerId: " + RetailerId + " Response : " + whatsAppResponse);
            }
            catch (Exception ex)
            {
                log.Info("WhatsAppOPT Exception: " + Mobile + " RetailerId: " + RetailerId + " Response : " + ex);
            }
        }
        /// <summary>
        /// Returns every ID set the procedure yields for a mobile number, each with RootsID, CP and
        /// SEED retailer IDs, LOB and LCN. The request and the serialized response are logged.
        /// </summary>
        public ClientResponse<List<RetailerMasterROOTID>> GetRetailerInfoByMobileNumber(string mobile)
        {
            log.Info("Method-GetRetailerInfoByMobileNumber-Mobile" + mobile);
            ClientResponse<List<RetailerMasterROOTID>> objClientResponse = new ClientResponse<List<RetailerMasterROOTID>>();
            List<RetailerMasterROOTID> RetailerList = new List<RetailerMasterROOTID>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetRetailerInfoByMobileNumber(mobile);

                    RetailerList.AddRange(
                        output.AsEnumerable().Select(v => new RetailerMasterROOTID()
                        {
                            RootsID = v.RootsID,
                            CPRetailerID = v.CPRetailerID,
                            SEEDRetailerID = v.SEEDRetailerID,
                            LOB = v.LOB,
                            LCN = v.LCN
                        }).ToList());
                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = RetailerList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            log.Info("Method-GetRetailerInfoByMobileNumber-" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }

        /// <summary>
        /// Validates a farmer sale or return in the database. When it is allowed, the method
        /// records the request, forwards it as JSON to the configured external API and stores that
        /// API's reply. The validation procedure's salesStatus picks the path: 1 proceeds, 2 means
        /// the return exceeds the sold quantity, and anything else means no matching transaction.
        /// Failures return a fixed retry message, and the exception goes only to the log.
        /// </summary>
        public ClientResponse<Response> TransactionSalesReturn(TxtDetails model)
        {
            log.Info("Method-TransactionSalesReturn-Request" + JsonConvert.SerializeObject(model));
            ClientResponse<Response> objClientResponse = new ClientResponse<Response>();
            Response response = new Response();

            try
            {
                // These conversions run before any database work, so one that throws ends the call
                // in the catch with nothing written.
                int? quantity = Convert.ToInt32(model.quantity);
                int? purchasePrice = Convert.ToInt32(model.purchasePrice);
                DateTime? transactionDataTime = Convert.ToDateTime(model.transactionDataTime);
                DateTime? tentative_sowing_date = Convert.ToDateTime(model.tentative_sowing_date);

                int salesStatus = 0;
                string transactionId = string.Empty;


                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {

                    ObjectParameter salesStat = new ObjectParameter("salesStatus", typeof(int));
                    ObjectParameter tId = new ObjectParameter("transactionId", typeof(string));

                    log.Info("Validating sales data for Retailer Code and Generating transactionId : " + model.retailerCode);
                    // The procedure both validates the sale and issues the transaction ID;
                    // salesStat and tId are output parameters read right after the call.
                    // transactionId is then reused in the request row, the API payload and the
                    // result row, so all three can be matched.
                    _entity.sp_AcreNextSales_statu(model.farmer_mobile, model.product, model.transactionType, quantity, salesStat, tId);
                    salesStatus = Convert.ToInt32(salesStat.Value);
                    transactionId = Convert.ToString(tId.Value);
                }
                if (salesStatus == 1)
                {
                    var uri = ConfigurationManager.AppSettings["APIUrl"] + "farmerTransaction";



                    // The payload sends the client's original date values rather than the
                    // converted DateTime copies, and sends quantity and purchasePrice as their
                    // ToString() text.
                    var saleJSON = new
                    {
                        farmer_mobile = model.farmer_mobile,
                        retailerCode = model.retailerCode,
                        product = model.product,
                        transactionType = model.transactionType,
                        quantity = (model.quantity).ToString(),
                        purchasePrice = (model.purchasePrice).ToString(),
                        tentative_sowing_date = model.tentative_sowing_date,
                        retailer_name = model.retailer_name,
                        retailer_mobile = model.retailer_mobile,
                        transactionId = transactionId,
                        transactionDataTime = model.transactionDataTime
                    };

                    var js = new JavaScriptSerializer();
                    var json_serializer = js.Serialize(saleJSON);

                    //inserting request for transaction on DB
                    using (RC_MobileEntities _entity = new RC_MobileEntities())
                    {
                        log.Debug("Entering Request in DB for transaction ID: " + transactionId);
                        // The request is stored before the API is called. A request row with this
                        // transactionId therefore exists even if the HTTP call fails and no result
                        // row is written.
                        _entity.sp_InsertAcreNextSales_Request(model.farmer_mobile, model.retailerCode, model.product, model.transactionType, quantity, transactionId, transactionDataTime, purchasePrice, tentative_sowing_date, json_serializer, model.retailer_name, model.retailer_mobile);
                    }

                    // instantiate the REST request
                    log.Debug("Calling API");
                    var httpWebRequest = (HttpWebRequest)WebRequest.Create(uri);
                    httpWebRequest.ContentType = "application/json; charset=utf-8";
                    httpWebRequest.Method = "POST";
                    // The API key is sent in an authKey header taken from configuration.
                    httpWebRequest.Headers["authKey"] = ConfigurationManager.AppSettings["PioneerApiKey"];

                    using (var streamWriter = new StreamWriter(httpWebRequest.GetRequestStream()))
                    {
                        string  json = Convert.ToString(json_serializer);
                        streamWriter.Write(json);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }

                    // GetResponse throws WebException for an error status code, which skips the
                    // result insert and ends in the catch.
                    var httpResponse = (HttpWebResponse)httpWebRequest.GetResponse();

                    using (var streamReader = new StreamReader(httpResponse.GetResponseStream()))
                    {
                        // If the body deserializes to null, reading response.db_unique_Id below
                        // throws NullReferenceException, which also ends in the catch.
                        response  = JsonConvert.DeserializeObject<Response>(streamReader.ReadToEnd());
                    }

                    using (RC_MobileEntities _entity = new RC_MobileEntities())
                    {
                        log.Debug("Entering Data in DB for transaction ID: " + transactionId);
                        // The result row combines the original request fields with the API's id,
                        // status, failed condition and message, under the same transactionId as
                        // the request row.
                        _entity.sp_InsertAcreNextSales(model.retailerCode, model.product, quantity, purchasePrice, model.transactionType, Convert.ToDateTime(model.transactionDataTime), Convert.ToDateTime(model.tentative_sowing_date), model.latitude, model.longitude, response.db_unique_Id, model.farmer_mobile, transactionId, response.status, response.condition_Failed, response.message, model.retailer_name, model.retailer_mobile);
                    }

                    objClientResponse.IsStatus = true;
                    objClientResponse.Response = response;
                    objClientResponse.ResponseCode = ResponseCode.Success;
                    objClientResponse.ResponseMessage = "Success";
                } else if(salesStatus == 2)
                {
                    // Status 2 writes nothing and sends nothing; the caller gets Failed with
                    // Response null.
                    objClientResponse.IsStatus = false;
                    objClientResponse.Response = null;
                    objClientResponse.ResponseCode = ResponseCode.Failed;
                    objClientResponse.ResponseMessage = "Hey, please check as the return quantity can not be more than sale quantity";
                }
                else
                {
                    objClientResponse.IsStatus = false;
                    objClientResponse.Response = null;
                    objClientResponse.ResponseCode = ResponseCode.Failed;
                    objClientResponse.ResponseMessage = "Hey, no transaction available for selected Hybrid";
                }
            }
            catch (Exception ex)
            {
                log.Error("Exception-Method-TransactionSalesReturn-" + ex);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                // Unlike most methods here, the caller gets a fixed message and the exception
                // detail goes only to the log.
                objClientResponse.ResponseMessage = "Your request failed, please submit again.";
                objClientResponse.Response = null;
            }

            log.Info("Method-TransactionSalesReturn-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;

        }

        /// <summary>
        /// Fetches a farmer by mobile number from the configured external API, keeps only the first
        /// basicDetails entry, stores it through a procedure and returns it. txtDetails gets one
        /// default TxtDetails added. Errors return a fixed retry message, with the detail only
        /// logged.
        /// </summary>
        public ClientResponse<Data> FetchFarmerDetailsMobileNo(string mobileNo)
        {
            log.Info("Method-FetchFarmerDetailsMobileNo-" + mobileNo);
            ClientResponse<Data> objClientResponse = new ClientResponse<Data>();
            Data _data = new Data();
            DataFarmerDetail dataFarmer = new DataFarmerDetail();
            TxtDetails txtDetails = new TxtDetails();
            try
            {
                // The mobile number is appended to the query string as given, and the authKey
                // header carries the configured key.
                var client = new RestSharp.RestClient(ConfigurationManager.AppSettings["APIUrl"] + "getFarmerDetails?mobileNo="+mobileNo);
                client.Timeout = -1;
                var request = new RestSharp.RestRequest(RestSharp.Method.GET);
                request.AddHeader("authKey", ConfigurationManager.AppSettings["PioneerApiKey"]);
                // RestSharp's Execute does not throw for HTTP error statuses. A body that does not
                // match DataFarmerDetail leaves basicDetails null or empty, and indexing [0] below
                // then throws, ending in the catch.
                RestSharp.IRestResponse response = client.Execute(request);
  
                dataFarmer = (Newtonsoft.Json.JsonConvert.DeserializeObject<DataFarmerDetail>(response.Content));

                // Only element 0 is read, even if the API returns several entries for the number.
                _data.basicDetails.farmerId = dataFarmer.basicDetails[0].farmerId;
                _data.basicDetails.farmerName = dataFarmer.basicDetails[0].farmerName;
                 _data.basicDetails.farmer_mobile = dataFarmer.basicDetails[0].farmer_mobile;
                _data.basicDetails.phonenumber2 = dataFarmer.basicDetails[0].phonenumber2;
                _data.basicDetails.is_new_farmer_added_by_retailer = dataFarmer.basicDetails[0].is_new_farmer_added_by_retailer;
                _data.basicDetails.tehsil_name = dataFarmer.basicDetails[0].tehsil_name;
                _data.basicDetails.village_name = dataFarmer.basicDetails[0].village_name;

                _data.txtDetails.Add(txtDetails);
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    log.Debug("Inserting Farmer Details in DB" + mobileNo);
                    // The insert runs only after a successful lookup, so a failed call writes
                    // nothing. The stored values are exactly those returned to the caller.
                    _entity.sp_InsertFarmer_Master(_data.basicDetails.farmerId, _data.basicDetails.farmerName, _data.basicDetails.farmer_mobile, _data.basicDetails.phonenumber2,  _data.basicDetails.tehsil_name, _data.basicDetails.village_name, _data.basicDetails.is_new_farmer_added_by_retailer);
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = _data; 
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                log.Error("Exception-Method-FetchFarmerDetailsMobileNo-" + ex);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = "Your request failed, please submit again.";
                objClientResponse.Response = null;
            }

            log.Info("Method-FetchFarmerDetailsMobileNo-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }


        /// <summary>
        /// Returns the enable-status row for a segment and retailer. IsStatus mirrors the row's
        /// Status while ResponseCode is Success in both cases. ResponseMessage comes from the
        /// CEPEnabledMessage or CEPDisabledMessage setting. No row leaves result null so that
        /// result.Status throws, and a missing setting throws through ToString(); both end in Error
        /// with a fixed message.
        /// </summary>
        public ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result> GetRetailerAcreNextEnableStatus(int segmentID, string retailerID)
        {
            log.Info("Method-GetRetailerAcreNextEnableStatus:-"+retailerID);
            ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result> objClientResponse = new ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result>();

            try
            {
                USP_GetRetailerAcreNextEnableStatus_Result result = null;
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    result =  _entity.USP_GetRetailerAcreNextEnableStatus(segmentID, retailerID).SingleOrDefault();
                }

                // Only a true Status enters the first branch. Anything else, including null, takes
                // the else branch, where Convert.ToBoolean yields false for IsStatus.
                if(result.Status == true)
                {
                    objClientResponse.IsStatus = Convert.ToBoolean(result.Status);
                    objClientResponse.Response = result;
                    objClientResponse.ResponseCode = ResponseCode.Success;
                    objClientResponse.ResponseMessage = ConfigurationManager.AppSettings["CEPEnabledMessage"].ToString();
                } else
                {
                    objClientResponse.IsStatus = Convert.ToBoolean(result.Status);
                    objClientResponse.Response = result;
                    objClientResponse.ResponseCode = ResponseCode.Success;
                    objClientResponse.ResponseMessage = ConfigurationManager.AppSettings["CEPDisabledMessage"].ToString();

                }
            }
            catch (Exception ex)
            {
                log.Info("Exception-Method-GetRetailerAcreNextEnableStatus-" + ex);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = "Your request failed, please submit again.";
                objClientResponse.Response = null;
            }

            // Logged after the try/catch, so both outcomes are recorded along with the full
            // response.
            log.Info("Method-GetRetailerAcreNextEnableStatus-Response" + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }


        /// <summary>
        /// Returns the product list as id/name strings. A failure is logged with its details, and
        /// the caller gets a fixed connection message.
        /// </summary>
        public ClientResponse<List<AcreProduct>> GetAcreNextProduct()
        {
            log.Info("Method-GetAcreNextProduct");
            ClientResponse<List<AcreProduct>> objClientResponse = new ClientResponse<List<AcreProduct>>();
            List<AcreProduct> _objouput = new List<AcreProduct>();

            try
            {

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    log.Info("Method-GetAcreNextProduct getting Data from DB");
                    // ToList reads the whole procedure result before mapping, so the reader is
                    // finished before IDs and names are turned into strings.
                    var output = _entity.sp_getAcreNext_Product().ToList();

                    _objouput.AddRange(output.AsEnumerable().
                        Select(v => new AcreProduct()
                        {
                            productID = v.ProductID.ToString(),
                            productName = v.ProductName.ToString()
                        }).ToList());
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = _objouput;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                log.Info("Exception-Method-GetAcreNextProduct-" + ex);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = "Failed to connect, Please check connection";
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Returns the rows the procedure yields for QuizID and RetailerId, renaming several
        /// columns on the way: CorrectAnswerID to Answer, OptA to OptD to Option1 to Option4, OptE
        /// to imgUrl and NoOfOptions to NoOfTextBox.
        /// </summary>
        public ClientResponse<List<QuizDetails>> GetQuizDetails(int QuizID,string RetailerId)
        {
            log.Info("Method-GetQuizDetails : " + Convert.ToString(QuizID));
            ClientResponse<List<QuizDetails>> objClientResponse = new ClientResponse<List<QuizDetails>>();
            List<QuizDetails> QuizDetailsList = new List<QuizDetails>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                   var _return = _entity.USP_GetQuizDetails(QuizID, RetailerId);


                    // Convert.ToInt32 turns a null QuizID or NoOfOptions into 0 rather than
                    // throwing.
                    QuizDetailsList.AddRange(_return.AsEnumerable().
                        Select(v => new QuizDetails()
                        {
                            QuizID = Convert.ToInt32(v.QuizID),
                            QuestionID = v.QuestionID,
                            QuestionText = v.QuestionText,
                            QuestionType = v.QuestionType,
                            QuizName = v.QuizName,
                            Answer = v.CorrectAnswerID,
                            PBPoints = v.PBPoints,
                            Score = v.Score,
                            Option1 = v.OptA,
                            Option2 = v.OptB,
                            Option3 = v.OptC,
                            Option4 = v.OptD,
                            imgUrl = v.OptE,
                            OptPecA = v.OptPecA,
                            OptPecB = v.OptPecB,
                            OptPecC = v.OptPecC,
                            Answered = v.Answered,
                            NoOfTextBox = Convert.ToInt32(v.NoOfOptions),
                            DC1= v.DC1,
                            DC2 = v.DC2,
                            DC3 = v.DC3,
                            DC4 = v.DC4,
                            DC5 = v.DC5,
                            ResponseType = v.ResponseType
                        })
                        .ToList());
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = QuizDetailsList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            log.Info("Method-GetQuizDetails : " + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }





        /// <summary>
        /// Lists the quizzes available for a mobile number, with name, description, Expiry and
        /// Attempt as the procedure returns them. QuizId passes through Convert.ToInt32, so null
        /// becomes 0.
        /// </summary>
        public ClientResponse<List<QuizAuthenticate>> GetQuizAuthenticate(string Mobile)
        {
            log.Info("Method-GetQuizAuthenticate : " + Mobile);
            ClientResponse<List<QuizAuthenticate>> objClientResponse = new ClientResponse<List<QuizAuthenticate>>();
            List<QuizAuthenticate> QuizAuthenticateList = new List<QuizAuthenticate>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetQuizAuthenticate(Mobile);

                    QuizAuthenticateList.AddRange(output.AsEnumerable().
                        Select(v => new QuizAuthenticate()
                        {
                            QuizId = Convert.ToInt32(v.QuizId),
                            QuizName = v.QuizName,
                            Description = v.Description,
                            Expiry = v.Expiry,
                            Attempt = v.Attempt
                        })
                        .ToList());
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = QuizAuthenticateList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            log.Info("Method-GetQuizAuthenticate : " + JsonConvert.SerializeObject(objClientResponse));
            return objClientResponse;
        }

        /// <summary>
        /// Submits a retailer's quiz answers as one XML document to a stored procedure and returns
        /// its message, points and score. A missing or empty RetailerId returns UnAuthenticated
        /// without touching the database.
        /// </summary>
        public ClientResponse<QuizResponse> InsertQuizAnswers(QuizQuestionAnswers model)

        {
            log.Info("Method-InsertQuizAnswers" + JsonConvert.SerializeObject(model));
            ClientResponse<QuizResponse> objClientResponse = new ClientResponse<QuizResponse>();
            

            try
            {
                if (!string.IsNullOrEmpty(model.RetailerId))
                {
                    // Four output parameters, seeded with "0" or "". The procedure overwrites
                    // them, and they are read after the context is disposed.
                    ObjectParameter ResPBPoints = new ObjectParameter("ResPBPoints","0");
                    ObjectParameter Message= new ObjectParameter("Message", "");
                    ObjectParameter ResScore = new ObjectParameter("ResScore", "0");
                    ObjectParameter PointsAvailable = new ObjectParameter("PointsAvailable", "");

                    // ObjectToXml wraps the answer collection in a root element. A null
                    // QuizAnswers makes GetType() throw there, ending in the catch.
                    string QuizList = ObjectToXml(model.QuizAnswers);
                    QuizResponse res;

                    using (RC_MobileEntities _entity = new RC_MobileEntities())
                    {

                        _entity.USP_InsertQuizAnswers(model.RetailerId,model.Mobile, QuizList, Message, ResPBPoints, ResScore, PointsAvailable);
                    }
                    // PBPoints and Score are parsed from the output text with Convert.ToInt32, so
                    // "15" becomes 15. A NULL output, which becomes "" through DBNull, or any
                    // non-integer text throws FormatException and the call returns Error.
                    res = new QuizResponse
                    {
                        Message = Message.Value.ToString(),
                        PointsAvailable = PointsAvailable.Value.ToString(),
                        PBPoints = Convert.ToInt32(ResPBPoints.Value.ToString()),
                        Score = Convert.ToInt32(ResScore.Value.ToString())
                    };
                    log.Info("Method-InsertQuizAnswers success" + JsonConvert.SerializeObject(res));
                    objClientResponse.IsStatus = true;
                    objClientResponse.Response = res; 
                    objClientResponse.ResponseCode = ResponseCode.Success;
                    objClientResponse.ResponseMessage = "Success";
                }
                else
                {
                    objClientResponse.IsStatus = false;
                    objClientResponse.Response = null;
                    objClientResponse.ResponseCode = ResponseCode.UnAuthenticated;
                    objClientResponse.ResponseMessage = "There is some problem please login again.";
                }
            }
            catch (Exception ex)
            {
                log.Info("Method-InsertQuizAnswers : "+ex);
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = "Your request failed, please submit again.";
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Serializes any object to an indented XML string whose root element is always named root,
        /// whatever the object's type. The empty prefix mapping leaves out the xsi and xsd
        /// namespace declarations. Because the writer targets a StringWriter, the XML declaration
        /// reports the StringWriter's UTF-16 encoding, and the UTF8 setting does not change the
        /// text produced.
        /// </summary>
        private string ObjectToXml(object obj)
        {
            var settings = new XmlWriterSettings()
            {
                Indent = true,
                OmitXmlDeclaration = false,
                Encoding = Encoding.UTF8
            };
            XmlSerializerNamespaces nameSpace = new XmlSerializerNamespaces();
            nameSpace.Add(string.Empty, string.Empty);
            var serializer = new XmlSerializer(obj.GetType(), new XmlRootAttribute("root"));
            using (var sw = new StringWriter())
            {
                using (var writer = XmlWriter.Create(sw, settings))
                {
                    serializer.Serialize(writer, obj, nameSpace);
                }
                return sw.ToString();
            }
        }
        /// <summary>
        /// Maps each procedure row to a code/name pair for the given PIN code. The PIN is a string
        /// here, while CheckPincodeExists takes an int.
        /// </summary>
        public ClientResponse<List<SubTerritoryByPincode>> GetSubTerritoryByPincode(string PinCode)
        {
            log.Info("Method-GetSubTerritoryByPincode : " + PinCode);
            ClientResponse<List<SubTerritoryByPincode>> objClientResponse = new ClientResponse<List<SubTerritoryByPincode>>();
            List<SubTerritoryByPincode> SubTerritoryByPincodeList = new List<SubTerritoryByPincode>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetSubTerritoryByPincode(PinCode);

                    SubTerritoryByPincodeList.AddRange(output.AsEnumerable().
                        Select(v => new SubTerritoryByPincode()
                        {
                            SubTerritoryCode = v.SubTerritoryCode,
                            SubTerritoryName = v.SubTerritoryName
                        })
                        .ToList());
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = SubTerritoryByPincodeList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Lists the distributors for a sub-territory, renaming dis_code and dis_name to Code and
        /// Name.
        /// </summary>
        public ClientResponse<List<DistributorList>> GetDistributorListBySubTerritoryCode(string SubTerritoryCode)
        {
            log.Info("Method-GetDistributorListBySubTerritoryCode : " + SubTerritoryCode);
            ClientResponse<List<DistributorList>> objClientResponse = new ClientResponse<List<DistributorList>>();
            List<DistributorList> SubterritoryList = new List<DistributorList>();

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetDistributorListBySubTerritoryCode(SubTerritoryCode);

                    SubterritoryList.AddRange(output.AsEnumerable().
                        Select(v => new DistributorList()
                        {
                            Code = v.dis_code,
                            Name = v.dis_name
                        })
                        .ToList());
                }
                objClientResponse.IsStatus = true;
                objClientResponse.Response = SubterritoryList;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }


        /// <summary>
        /// Contest-scoped version of GetRetailerDetails: the same ten-per-page paging in bp_name
        /// order and the same row mapping. It is restricted to one ProgramId, reads from one of two
        /// views, and each entity also carries its ProgramId.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsThreeDContest(long UserID, int _PageIndex, int ProgramId)
        {

            long? _userid = Convert.ToInt64(UserID);
            Debug.AutoFlush = true;
            ClientResponse<List<RetailerEntity>> objClientResponse = new ClientResponse<List<RetailerEntity>>();

            Retailer objRetailer = new Retailer();
            objRetailer.RetailerList = new List<RetailerEntity>();
            RetailerEntity _objRetailer;
            List<RetailerEntity> outp;
            int _PageSize = 0;
            int paging = 10;
            try
            {

                using (var _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 500000;
                    _objRetailer = new RetailerEntity();
                    outp = new List<RetailerEntity>();
                    _PageSize = 0;
                    paging = 10;

                    // ProgramId 3 reads the display-contest view, and every other value reads the
                    // three-D contest view. Both filter on User_Id and ProgramId, so a ProgramId
                    // with no rows gives Success with an empty list.
                    if(ProgramId == 3)
                    {
                        // Paging matches GetRetailerDetails: page index 1 skips 10 rows and
                        // returns rows 11 to 20.
                        var output = _entity.VW_BP_RET_DISPLAY_CONTEST.AsNoTracking().Where(q => q.User_Id == UserID && q.ProgramId == ProgramId).OrderBy(q => q.bp_name).Skip(paging * _PageIndex).Take(paging);
                        outp.AddRange(
                            output.AsEnumerable()
                            .Select(y => new RetailerEntity()
                            {
                                _User_Id = y.User_Id,
                                _bp_id = y.bp_id,
                                _bp_owner_name = y.bp_owner_name,
                                _bp_name = y.bp_name,
                                _bp_name_type = y.bp_name_type,
                                _bp_loyalty_id = y.bp_loyalty_id,
                                _bp_loyalty_card_type = y.bp_loyalty_card_type,
                                _bp_add1 = y.bp_add1,
                                _bp_add2 = y.bp_add2,
                                _bp_state = y.bp_state,
                                _bp_rmn = y.bp_rmn,
                                _bp_phone2 = y.bp_phone2,
                                _bp_cat = y.bp_cat,
                                _bp_pareto_flag = y.bp_pareto_flag,
                                _bp_enroll_dt = y.bp_enroll_dt.HasValue == true ? y.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_lasttrans_dt = y.bp_lasttrans_dt.HasValue == true ? y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_qual_dt = Convert.ToString(y.bp_qual_dt),
                                _bp_lastredeem_dt = y.bp_lastredeem_dt.HasValue == true ? y.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_lati = y.bp_lati,
                                _bp_long = y.bp_long,
                                _bp_status = Convert.ToInt32(y.bp_status),
                                _bp_data_entry_till = y.bp_data_entry_till.HasValue == true ? y.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "",
                                _bp_data_verified_till = y.bp_data_verified_till.HasValue == true ? y.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "",
                                _bp_Revenue_Classification = y.bp_Revenue_Classification,
                                ThreeDContest = Convert.ToBoolean(y.ThreeDContest),
                                ImageURl = _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() == null ? "" : _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault(),
                                ProgramId = Convert.ToInt16(y.ProgramId)
                            }));
                    }
                    else
                    {
                        // This branch differs from the one above only in the view it reads; the
                        // two projections are identical and must be changed together.
                        var output = _entity.VW_BP_RET_THREE_D_CONTEST.AsNoTracking().Where(q => q.User_Id == UserID && q.ProgramId == ProgramId).OrderBy(q => q.bp_name).Skip(paging * _PageIndex).Take(paging);
                        outp.AddRange(
                            output.AsEnumerable()
                            .Select(y => new RetailerEntity()
                            {
                                _User_Id = y.User_Id,
                                _bp_id = y.bp_id,
                                _bp_owner_name = y.bp_owner_name,
                                _bp_name = y.bp_name,
                                _bp_name_type = y.bp_name_type,
                                _bp_loyalty_id = y.bp_loyalty_id,
                                _bp_loyalty_card_type = y.bp_loyalty_card_type,
                                _bp_add1 = y.bp_add1,
                                _bp_add2 = y.bp_add2,
                                _bp_state = y.bp_state,
                                _bp_rmn = y.bp_rmn,
                                _bp_phone2 = y.bp_phone2,
                                _bp_cat = y.bp_cat,
                                _bp_pareto_flag = y.bp_pareto_flag,
                                _bp_enroll_dt = y.bp_enroll_dt.HasValue == true ? y.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_lasttrans_dt = y.bp_lasttrans_dt.HasValue == true ? y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_qual_dt = Convert.ToString(y.bp_qual_dt),
                                _bp_lastredeem_dt = y.bp_lastredeem_dt.HasValue == true ? y.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "",
                                _bp_lati = y.bp_lati,
                                _bp_long = y.bp_long,
                                _bp_status = Convert.ToInt32(y.bp_status),
                                _bp_data_entry_till = y.bp_data_entry_till.HasValue == true ? y.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "",
                                _bp_data_verified_till = y.bp_data_verified_till.HasValue == true ? y.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "",
                                _bp_Revenue_Classification = y.bp_Revenue_Classification,
                                ThreeDContest = Convert.ToBoolean(y.ThreeDContest),
                                ImageURl = _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() == null ? "" : _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault(),
                                ProgramId = Convert.ToInt16(y.ProgramId)
                            }));
                    }


                    if (outp != null)
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = outp;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.ResponseCode = ResponseCode.NORecordFound;
                        objClientResponse.ResponseMessage = "Fail";
                        objClientResponse.Response = null;
                    }
                }
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Search within one contest program. The procedure gets the user ID as a string, the
        /// filter, and ProgramId narrowed to Int16. Every row it returns is sorted by bp_name in
        /// memory and mapped as in GetRetailerDetailsThreeDContest.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsSeachThreeDContest(long UserID, string seachFilter, int _PageIndex, int ProgramId)
        {
            long? _userid = Convert.ToInt64(UserID);
            Debug.AutoFlush = true;
            ClientResponse<List<RetailerEntity>> objClientResponse = new ClientResponse<List<RetailerEntity>>();

            Retailer objRetailer = new Retailer();
            objRetailer.RetailerList = new List<RetailerEntity>();
            RetailerEntity _objRetailer;
            List<RetailerEntity> outp;
            int _PageSize = 0;
            int paging = 10;
            try
            {
                using (var _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 500000;
                    _objRetailer = new RetailerEntity();
                    outp = new List<RetailerEntity>();
                    _PageSize = 0;
                    paging = 10;


                    // Convert.ToInt16 throws OverflowException for a ProgramId outside -32768 to
                    // 32767, before the procedure runs, which ends in the Error branch.
                    var output = _entity.USP_GETRETAILERFORSEACH_ThreeDContest(System.Convert.ToString(UserID), seachFilter, Convert.ToInt16(ProgramId)).OrderBy(q => q.bp_name);
                    outp.AddRange(
                        output.AsEnumerable()
                        .Select(y => new RetailerEntity()
                        {
                            _User_Id = y.User_Id,
                            _bp_id = y.bp_id,
                            _bp_owner_name = y.bp_owner_name,
                            _bp_name = y.bp_name,
                            _bp_name_type = y.bp_name_type,
                            _bp_loyalty_id = y.bp_loyalty_id,
                            _bp_loyalty_card_type = y.bp_loyalty_card_type,
                            _bp_add1 = y.bp_add1,
                            _bp_add2 = y.bp_add2,
                            _bp_state = y.bp_state,
                            _bp_rmn = y.bp_rmn,
                            _bp_phone2 = y.bp_phone2,
                            _bp_cat = y.bp_cat,
                            _bp_pareto_flag = y.bp_pareto_flag,
                            _bp_enroll_dt = y.bp_enroll_dt.HasValue == true ? y.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lasttrans_dt = y.bp_lasttrans_dt.HasValue == true ? y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_qual_dt = Convert.ToString(y.bp_qual_dt),
                            _bp_lastredeem_dt = y.bp_lastredeem_dt.HasValue == true ? y.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "",
                            _bp_lati = y.bp_lati,
                            _bp_long = y.bp_long,
                            _bp_status = Convert.ToInt32(y.bp_status),
                            _bp_data_entry_till = y.bp_data_entry_till.HasValue == true ? y.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_data_verified_till = y.bp_data_verified_till.HasValue == true ? y.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "",
                            _bp_Revenue_Classification = y.bp_Revenue_Classification,
                            ThreeDContest = Convert.ToBoolean(y.ThreeDContest),
                            ImageURl = _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() == null ? "" : _entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == y.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault(),
                            ProgramId = Convert.ToInt16(y.ProgramId)
                        }));
                    if (outp != null)
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.Response = outp;
                        objClientResponse.ResponseCode = ResponseCode.Success;
                        objClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        objClientResponse.IsStatus = true;
                        objClientResponse.ResponseCode = ResponseCode.NORecordFound;
                        objClientResponse.ResponseMessage = "Fail";
                        objClientResponse.Response = null;
                    }
                }
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Static check that a customer header (ID, mobile, device ID and token) is known to the
        /// procedure. It returns true when at least one row comes back, and false for no rows or
        /// for any exception, which is swallowed without logging.
        /// </summary>
        public static bool GetValidUser(ValidUserEntity model)
        {
            bool Output = false;
            List<Clp_Cust_HeaderRequst_Result> _ResponseThreeDContestList = new List<Clp_Cust_HeaderRequst_Result>();

            try

            {

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // Only Cust_Id is copied into new result objects; the row count alone decides
                    // the outcome.
                    var output = _entity.Clp_Cust_HeaderRequst(model.custId,model.mobileNo, model.deviceId,model.authenticationToken);
                    _ResponseThreeDContestList.AddRange(
                        output.AsEnumerable()
                        .Select(v => new Clp_Cust_HeaderRequst_Result()
                        {
                            Cust_Id = v.Cust_Id
                        }));
                    if (_ResponseThreeDContestList.Count > 0)
                    {
                        Output = true;
                    }

                }

            }
            catch (Exception ex)
            {
                Output = false;
            }
            return Output;

        }


        /// <summary>
        /// Returns a retailer's display-contest entries plus the rating scale of the contest named
        /// in the first entry. With no entries, both lists are empty and the response is still
        /// Success.
        /// </summary>
        public ClientResponse<RetailerContestEntity> GetRetailerDisplayContest(string RetailerId)
        {
            ClientResponse<RetailerContestEntity> objClientResponse = new ClientResponse<RetailerContestEntity>();

            try

            {
                RetailerContestEntity _RetailerContestEntity = new RetailerContestEntity();
                List<RetailerDisplayContestEntity> _RetailerDisplayContestList = new List<RetailerDisplayContestEntity>();
                List<DisplayContestRatingSection> _DisplayContestRatingSectionList = new List<DisplayContestRatingSection>();
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    var output = _entity.USP_GetRetailerDisplayContest(RetailerId).ToList();

                    // An empty Image_Url stays empty. Any other value, including null, gets the
                    // ImagePath setting and the RetailerThreeDContest folder prepended, so a null
                    // name yields just the folder path. CumulativePurchase and Inventory become 0
                    // when null through Convert.ToDecimal.
                    _RetailerDisplayContestList.AddRange(
            output.AsEnumerable()
            .Select(v => new RetailerDisplayContestEntity()
            {
                RetailerID = v.RetailerId,
                UserID = v.UserID.ToString(),
                ImageURl = v.Image_Url == "" ? "" : (ConfigurationManager.AppSettings["ImagePath"]) + "RetailerThreeDContest/" + v.Image_Url,
                CumulativePurchase = Convert.ToDecimal(v.CumulativePurchase),
                Inventory = Convert.ToDecimal(v.Inventory),
                Rating = v.Rating,
                DisplayContestId = v.DisplayContestId,
                CollateralStartDate = v.CollateralStartDate,
                CollateralEndDate = v.CollateralEndDate,
                InventoryStartDate = v.InventoryStartDate,
                InventoryEndDate = v.InventoryEndDate
            }).ToList());
                    _RetailerContestEntity.RetailerDisplayContest = _RetailerDisplayContestList;
                    if (_RetailerDisplayContestList != null && _RetailerDisplayContestList.Count > 0)
                    {
                        // Ratings are loaded only for the first entry's DisplayContestId, so
                        // entries with a different contest ID get no rating section of their own.
                        // Each CouponCount becomes Value, and a null count becomes 0.
                        var _v = _entity.USP_GET_DisplayContestRatingMaster(_RetailerDisplayContestList[0].DisplayContestId).ToList();

                        _DisplayContestRatingSectionList.AddRange(
                _v.AsEnumerable()
                .Select(v => new DisplayContestRatingSection()
                {
                    Rating = v.Rating,
                    Value = Convert.ToInt32(v.CouponCount),
                    msg = v.msg
                }));
                    }
                    _RetailerContestEntity.RatingSection = _DisplayContestRatingSectionList;

                }

                objClientResponse.IsStatus = true;
                objClientResponse.Response = _RetailerContestEntity;
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = null;
            }
            return objClientResponse;
        }

        /// <summary>
        /// Saves a display-contest submission through a procedure and returns the procedure's
        /// Message output as Response. ResponseCode is Success whenever the call completes, so any
        /// outcome the procedure reports is carried only in that text. On an exception, Response is
        /// "Fail" and ResponseMessage holds the full exception text.
        /// </summary>
        public ClientResponse<string> InsertResponseDisplayContest(InsertDisplayContestEntity model)
        {
            ClientResponse<string> objClientResponse = new ClientResponse<string>();
            
            try
            {
                string CumImage = string.Empty;

                ObjectParameter Message = new ObjectParameter("Message", typeof(string));

                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                        CumImage = model.image_URL;
                        _entity.sp_InsertDisplayContest(model.RetailerID, model.UserID, model.CumulativePurchase, model.Inventory, model.Rating, CumImage, model.Lat, model.Long, model.DisplayContestId,Message);
                }
                objClientResponse.IsStatus = true;
                // A NULL output arrives as DBNull, whose ToString() is an empty string.
                objClientResponse.Response = Message.Value.ToString();
                objClientResponse.ResponseCode = ResponseCode.Success;
                objClientResponse.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                objClientResponse.IsStatus = false;
                objClientResponse.ResponseCode = ResponseCode.Error;
                objClientResponse.ResponseMessage = ex.ToString();
                objClientResponse.Response = "Fail";
            }
            return objClientResponse;

        }

    }
}
