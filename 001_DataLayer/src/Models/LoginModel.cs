/*
 * Reads login and content data through an RC_MobileEntities context and wraps each result in a
 * ClientResponse that carries IsStatus, a ResponseCode, a message and a payload. Each public
 * method opens and disposes its own context, so the methods share no state and can be called in
 * any order. Authenticate and AuthenticateActiveStatus both read VW_Login_Master and map a row to
 * the same UserEntity fields. The other methods call the context's USP_ methods and copy the
 * returned rows into transport objects. Any exception thrown inside a method's try block is caught
 * and turned into IsStatus false with ResponseCode.UNKNOWN, so callers see those failures only
 * through the response.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Models
{
    public class LoginModel
    {
        /// <summary>
        /// Checks the credentials in a fixed order: the user is found, the password is equal,
        /// emp_level is "MDO", and emp_status is true. It returns at the first failing check, and
        /// each check has its own ResponseCode. IsStatus is true for all four outcomes, including
        /// rejections, and only a thrown exception sets it false. Callers must therefore test
        /// ResponseCode, not IsStatus, to know whether login succeeded.
        /// </summary>
        public ClientResponse<UserEntity> Authenticate(string UserName, string Password)
        {
            ClientResponse<UserEntity> response = new ClientResponse<UserEntity>();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    // UserName may be either an email address or a mobile number. FirstOrDefault
                    // takes the first matching row, so if two rows share that value only one of
                    // them is checked.
                    var objUser = entities.VW_Login_Master.Where(q => q.emp_emailid == UserName || q.emp_mobile_no == UserName).FirstOrDefault();
                    if (objUser != null)
                    {
                        // This is plain string equality, so the comparison is case-sensitive and
                        // the stored value must match exactly.
                        if (objUser.emp_password == Password)
                        {
                            // Only rows whose emp_level is exactly "MDO" may log in. Any other
                            // level gets YOUR_ACCOUNT_DOES_NOT_HAVE_ACCESS_TO_ACTIVE_PHARMA, even
                            // when the password is right.
                            if (objUser.emp_level == "MDO")
                            {
                                // Any status other than true leads to the deactivated response
                                // below.
                                if (objUser.emp_status == true)
                                {
                                    // UserId goes through Convert.ToInt64 and UserStatus through
                                    // Convert.ToBoolean. On this path UserStatus is always true
                                    // because of the check above.
                                    UserEntity userEntity = new UserEntity()
                                    {
                                        EmailAddress = objUser.emp_emailid,
                                        FirstName = objUser.emp_fname,
                                        LastName = objUser.emp_lname,
                                        MobileNumber = objUser.emp_mobile_no,
                                        UserId = Convert.ToInt64(objUser.user_id),
                                        Name = objUser.emp_name,
                                        NavID = objUser.emp_code,
                                        LoginID = objUser.RC_Login_ID,
                                        UserStatus = Convert.ToBoolean(objUser.emp_status)
                                    };
                                    response.IsStatus = true;
                                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                                    // The success message is the enum name as text rather than a
                                    // sentence, and the other methods follow the same pattern on
                                    // success.
                                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                                    response.Response = userEntity;
                                }
                                else
                                {
                                    response.IsStatus = true;
                                    response.ResponseCode = ResponseCode.SORRY_YOUR_ACCOUNT_IS_DEACTIVATED_PLEASE_CONTACT_TO_SYSTEM_ADMINISTRATOR;
                                    response.ResponseMessage = "Sorry! The email address / mobile number you have entered is not active.";
                                    response.Response = null;
                                }
                            }
                            else
                            {
                                response.IsStatus = true;
                                response.ResponseCode = ResponseCode.YOUR_ACCOUNT_DOES_NOT_HAVE_ACCESS_TO_ACTIVE_PHARMA;
                                response.ResponseMessage = "Sorry! The email address / mobile number you have entered is not authorised.";
                                response.Response = null;
                            }
                        }
                        else
                        {
                            response.IsStatus = true;
                            response.ResponseCode = ResponseCode.WRONGPASSWORD;
                            response.ResponseMessage = "Please check the password you have entered.";
                            response.Response = null;
                        }
                    }
                    else
                    {
                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.USERNOTFOUND;
                        response.ResponseMessage = "Sorry! The email address / mobile number you have entered is not in our database.";
                        response.Response = null;
                    }

                }
            }
            catch (Exception ex)
            {
                // ex.ToString() puts the full exception text, including the stack trace, into
                // ResponseMessage for the caller.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Looks up the user by email only, not by mobile number as Authenticate allows. If a row
        /// is found, it sends an SMS with that account's email and stored password to the row's
        /// mobile number, through an HTTP GET to the Push_SMS endpoint under the ROOTSUrl app
        /// setting.
        /// </summary>
        public ClientResponse<string> ForgotPassword(string EmailID)
        {
            ClientResponse<string> response = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    var objUser = entities.VW_Login_Master.Where(q => q.emp_emailid == EmailID).FirstOrDefault();
                    if (objUser != null)
                    {
                        string MobileNo = objUser.emp_mobile_no;
                        // The URL is built by concatenation. Only '#' and '&' in the name, email
                        // and password are escaped, as %23 and %26, because either would otherwise
                        // cut off the SMS_Text value. %0A puts line breaks into the message, and
                        // MobileNo is inserted as it is. A missing ROOTSUrl setting, or a null
                        // name, email or password, throws here, and the method then returns
                        // UNKNOWN.
                        string queryString = System.Configuration.ConfigurationManager.AppSettings["ROOTSUrl"].ToString() + "API/API.asmx/Push_SMS?API_UID=YOUR_API_UID&API_PWD=YOUR_API_PASSWORD&MobileNo=" + MobileNo + "&SMS_Text=Dear " + objUser.emp_name.Replace("#", "%23").Replace("&", "%26") + ", Your login details for the ROOTS portal are as follows:%0AUser ID: " + objUser.emp_emailid.Replace("#", "%23").Replace("&", "%26") + "%0APassowrd:" + objUser.emp_password.Replace("#", "%23").Replace("&", "%26") + "%0AROOTS Team&User_ID=123";

                        // The response body is never read: reaching GetResponse without an
                        // exception counts as sent. Close releases the connection. GetResponse
                        // throws a WebException for HTTP error statuses, which lands in the catch
                        // below.
                        System.Net.HttpWebRequest g = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(queryString);
                        System.Net.HttpWebResponse httpWResponse = (System.Net.HttpWebResponse)g.GetResponse();
                        httpWResponse.Close();

                        // Success is reported as soon as the gateway call returns, and nothing
                        // checks what the gateway replied.
                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                        response.ResponseMessage = "Your password has been sent to your mobile number.";
                        response.Response = null;
                    }
                    else
                    {
                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.USERNOTFOUND;
                        response.ResponseMessage = "The email address you have entered doesn’t match our records.";
                        response.Response = null;
                    }

                }

            }
            catch (Exception)
            {

                // Unlike the other methods, this catch discards the exception text, so the message
                // is only the enum name.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ResponseCode.UNKNOWN.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Fetches a user by user_id without checking password, level or status. The result's
        /// UserStatus carries emp_status, so the caller decides what an inactive account means.
        /// </summary>
        public ClientResponse<UserEntity> AuthenticateActiveStatus(int User_Id)
        {
            ClientResponse<UserEntity> response = new ClientResponse<UserEntity>();
            // userEntity is created up front so that the not-found branch returns an empty
            // UserEntity instead of null. Only the catch path returns a null payload.
            UserEntity userEntity = new UserEntity();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    var objUser = entities.VW_Login_Master.Where(q => q.user_id == User_Id).FirstOrDefault();
                    if (objUser != null)
                    {

                        userEntity.EmailAddress = objUser.emp_emailid;
                        userEntity.FirstName = objUser.emp_fname;
                        userEntity.LastName = objUser.emp_lname;
                        userEntity.MobileNumber = objUser.emp_mobile_no;
                        userEntity.UserId = Convert.ToInt64(objUser.user_id);
                        userEntity.Name = objUser.emp_name;
                        userEntity.NavID = objUser.emp_code;
                        userEntity.LoginID = objUser.RC_Login_ID;
                        userEntity.UserStatus = Convert.ToBoolean(objUser.emp_status);


                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                        response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                        response.Response = userEntity;
                    }
                    else
                    {
                        response.IsStatus = true;
                        // A missing user reuses the no-access code here, not USERNOTFOUND as in
                        // Authenticate.
                        response.ResponseCode = ResponseCode.YOUR_ACCOUNT_DOES_NOT_HAVE_ACCESS_TO_ACTIVE_PHARMA;
                        response.ResponseMessage = "Sorry! The user does not exist.";
                        response.Response = userEntity;
                    }


                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Passes eight fields of _LD to USP_INSERTUSERDETAILS in that positional order, so the
        /// order must match the procedure's parameters. The procedure's result is ignored: success
        /// means only that the call did not throw. A null _LD throws inside the try and comes back
        /// as UNKNOWN.
        /// </summary>
        public ClientResponse<string> UserLoginDetails(LoginUserDetails _LD)
        {
            ClientResponse<string> response = new ClientResponse<string>();
            UserEntity userEntity = new UserEntity();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    entities.USP_INSERTUSERDETAILS(_LD.UserName, _LD.UserId, _LD.ImeiNumber, _LD.AppVersion, _LD.OsVersion, _LD.DeviceModel, _LD.UserLocation, _LD.ContactDetail);

                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = "Success";

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Copies Name, ImageUrl and CreatedOn from each row that USP_GetSplashImages returns. When
        /// there are no rows, the payload is an empty list, not null.
        /// </summary>
        public ClientResponse<List<GetSplashImages>> GetSplashImages()
        {
            ClientResponse<List<GetSplashImages>> response = new ClientResponse<List<GetSplashImages>>();
            List<GetSplashImages> GetSplashImage = new List<GetSplashImages>();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    var list = entities.USP_GetSplashImages();
                    // AddRange enumerates the rows while the context is still open. Moving the
                    // enumeration outside the using would read from a disposed context.
                    GetSplashImage.AddRange(list.AsEnumerable().Select(item => new GetSplashImages
                    {
                        Name = item.Name,
                        ImageUrl = item.ImageUrl,
                        CreatedOn = item.CreatedOn

                    }).ToList());
                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = GetSplashImage;

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Follows the same pattern as GetSplashImages but wraps the list in
        /// GetMarketingDetails.list. The procedure's DocumentSize becomes FileSize.
        /// </summary>
        public ClientResponse<GetMarketingDetails> GetMarketingTools()
        {
            ClientResponse<GetMarketingDetails> response = new ClientResponse<GetMarketingDetails>();
            GetMarketingDetails getMarketing = new GetMarketingDetails();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    List<GetMarketingTools> GetMarketingTools = new List<GetMarketingTools>();
                    var list = entities.USP_GetMarketingTools();
                    GetMarketingTools.AddRange(list.AsEnumerable().Select(item => new GetMarketingTools
                    {
                        DocumentName = item.DocumentName,
                        DocumentUrl = item.DocumentUrl,
                        CreatedOn = item.CreatedOn,
                        FileSize = item.DocumentSize

                    }).ToList());
                    getMarketing.list = GetMarketingTools;
                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = getMarketing;

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// Uses the same mapping as GetMarketingTools, but passes type and ID unchanged to
        /// USP_GetMarketingTools_StateWise. What they filter on is decided by that procedure.
        /// </summary>
        public ClientResponse<GetMarketingDetails> GetMarketingToolsStateWise(string type, string ID)
        {
            ClientResponse<GetMarketingDetails> response = new ClientResponse<GetMarketingDetails>();
            GetMarketingDetails getMarketing = new GetMarketingDetails();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    List<GetMarketingTools> GetMarketingTools = new List<GetMarketingTools>();
                    var list = entities.USP_GetMarketingTools_StateWise(type, ID);
                    GetMarketingTools.AddRange(list.AsEnumerable().Select(item => new GetMarketingTools
                    {
                        DocumentName = item.DocumentName,
                        DocumentUrl = item.DocumentUrl,
                        CreatedOn = item.CreatedOn,
                        FileSize = item.DocumentSize

                    }).ToList());
                    getMarketing.list = GetMarketingTools;
                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = getMarketing;

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// USP_GetLatestAppVersionControl writes its answer into the output parameter named Result,
        /// which starts at 0. After the call, result.Value holds that answer and Convert.ToInt32
        /// turns it into the payload. On failure the payload is also 0, so callers must check
        /// IsStatus to tell an error from a returned 0.
        /// </summary>
        public ClientResponse<int> GetLatestAppVersionControl(string VersionCode)
        {
            ClientResponse<int> response = new ClientResponse<int>();
            try
            {
                var result = new System.Data.Entity.Core.Objects.ObjectParameter("Result", 0);
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    entities.USP_GetLatestAppVersionControl(VersionCode, result);
                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = Convert.ToInt32(result.Value);

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = 0;
            }
            return response;
        }
        /// <summary>
        /// Splits the procedure's rows by LOB into CPSchemes and SEEDSchemes. The comparisons are
        /// exact and case-sensitive, so a row whose LOB is, for example, "Seed" or null appears in
        /// neither list. For example, rows with LOB values CP, SEED, CP give two CP entries and one
        /// SEED entry. Both lists stay empty when there are no rows.
        /// </summary>
        public ClientResponse<MarketingToolsScheme> GetMarketingToolsScheme(string type, string ID)
        {
            ClientResponse<MarketingToolsScheme> response = new ClientResponse<MarketingToolsScheme>();
            List<MarketingTools> objCP = new List<MarketingTools>();
            List<MarketingTools> objSEED = new List<MarketingTools>();
            MarketingToolsScheme marketingToolsScheme = new MarketingToolsScheme();
            try
            {
                using (RC_MobileEntities entities = new RC_MobileEntities())
                {
                    List<MarketingTools> marketingTools = new List<MarketingTools>();
                    var list = entities.USP_GetMarketingTools_Scheme(type, ID);
                    marketingTools.AddRange(list.AsEnumerable().Select(item => new MarketingTools
                    {
                        DocumentName = item.DocumentName,
                        DocumentUrl = item.DocumentUrl,
                        CreatedOn = item.CreatedOn,
                        FileSize = item.DocumentSize,
                        LOB = item.LOB

                    }).ToList());

                    objCP = marketingTools.Where(x => x.LOB == "CP").ToList();
                    objSEED = marketingTools.Where(x => x.LOB == "SEED").ToList();
                    marketingToolsScheme.CPSchemes = objCP;
                    marketingToolsScheme.SEEDSchemes = objSEED;

                    response.IsStatus = true;
                    response.ResponseCode = ResponseCode.REQUEST_ACKNOWLEDGED;
                    response.ResponseMessage = ResponseCode.REQUEST_ACKNOWLEDGED.ToString();
                    response.Response = marketingToolsScheme;

                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.UNKNOWN;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
    }
}
