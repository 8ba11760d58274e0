using System.ServiceModel.Web;
using DataLayer.Models;
using DataLayer.Utility;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;

namespace TelteRex.Utilities
{
    /// <summary>
    /// Request gates of the services: each reads the caller's credentials from the request headers
    /// (named after the members of LoginDetail and ValidUserEntity).
    /// </summary>
    public static class Utility
    {
        /// <summary>
        /// Checks the UserName and Password headers with LoginModel.Authenticate. Success is
        /// ResponseCode.Success with the signed-in user; otherwise the code and message say why.
        /// </summary>
        public static ClientResponse<UserEntity> AuthenticateUserdetail(IncomingWebRequestContext request)
        {
            string userName = request.Headers["UserName"];
            string password = request.Headers["Password"];
            if (string.IsNullOrEmpty(userName) || string.IsNullOrEmpty(password))
            {
                return Refused("The UserName and Password headers are required.");
            }
            ClientResponse<UserEntity> login = new LoginModel().Authenticate(userName, password);
            if (login.Response != null)
            {
                login.ResponseCode = ResponseCode.Success;
                login.ResponseMessage = "Success";
            }
            return login;
        }

        /// <summary>
        /// Checks the UserName and Password headers against the partner credentials loaded at start.
        /// </summary>
        public static ClientResponse<UserEntity> AuthenticateUserdetailSDK(IncomingWebRequestContext request)
        {
            CPuserEmailCred cred = AzureKeyValues.CPuserEmailCred;
            if (!string.IsNullOrEmpty(cred.CPUserEmail) && request.Headers["UserName"] == cred.CPUserEmail
                && request.Headers["Password"] == cred.CPPassword)
            {
                return new ClientResponse<UserEntity> { IsStatus = true, ResponseCode = ResponseCode.Success, ResponseMessage = "Success" };
            }
            return Refused("Invalid partner credentials.");
        }

        /// <summary>
        /// True when the custId, mobileNo, deviceId and authenticationToken headers name a registered device.
        /// </summary>
        public static bool AuthenticateUserLogin(IncomingWebRequestContext request)
        {
            return RetailerModel.GetValidUser(new ValidUserEntity
            {
                custId = request.Headers["custId"],
                mobileNo = request.Headers["mobileNo"],
                deviceId = request.Headers["deviceId"],
                authenticationToken = request.Headers["authenticationToken"]
            });
        }

        private static ClientResponse<UserEntity> Refused(string message)
        {
            return new ClientResponse<UserEntity> { IsStatus = false, ResponseCode = ResponseCode.UNAUTHORISED_ACESS, ResponseMessage = message };
        }
    }
}
