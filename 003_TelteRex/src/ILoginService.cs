/*
 * Defines the login and start-up contract: POSTs for sign-in and password recovery, status and SDK
 * lookups by id, a login-detail POST, and GETs for splash images, marketing documents and the
 * latest app version. Every operation uses JSON responses inside a ClientResponse wrapper.
 */
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ILoginService
    {
        /// <summary>
        /// Authenticate and ForgotPassword share the LoginDetail body type, sent as a bare JSON
        /// object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "Authenticate/")]
        ClientResponse<UserEntity> Authenticate(LoginDetail _LoginDetail);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ForgotPassword/")]
        ClientResponse<string> ForgotPassword(LoginDetail _LoginDetail);

        /// <summary>
        /// Takes the user id as an int from the query string rather than a body, and returns the
        /// same UserEntity shape as Authenticate.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AuthenticateActiveStatus/?User_Id={User_Id}")]
        ClientResponse<UserEntity> AuthenticateActiveStatus(int User_Id);

        /// <summary>
        /// param_type must parse as an int, while param_value passes through as a string; the
        /// result is a GetCPWorker.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AuthenticateUserSDK/?param_type={param_type}&param_value={param_value}")]
        ClientResponse<GetCPWorker> AuthenticateUserSDK(int param_type, string param_value);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UserLoginDetails/")]
        ClientResponse<string> UserLoginDetails(LoginUserDetails _LD);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSplashImages/")]
        ClientResponse<List<GetSplashImages>> GetSplashImages();

        /// <summary>
        /// This parameterless call and the state-wise call return the same GetMarketingDetails
        /// type; the state-wise call adds string type and ID query values.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetMarketingTools/")]
        ClientResponse<GetMarketingDetails> GetMarketingTools();

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetMarketingToolsStateWise/?type={type}&ID={ID}")]
        ClientResponse<GetMarketingDetails> GetMarketingToolsStateWise(string type, string ID);

        /// <summary>
        /// Returns a bare int inside the wrapper for the string VersionCode.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetLatestAppVersionControl/?VersionCode={VersionCode}")]
        ClientResponse<int> GetLatestAppVersionControl(string VersionCode);

        /// <summary>
        /// Takes the same type and ID pair as the state-wise call, but returns a separate
        /// MarketingToolsScheme type.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetMarketingToolsScheme/?type={type}&ID={ID}")]
        ClientResponse<MarketingToolsScheme> GetMarketingToolsScheme(string type, string ID);
    }
}
