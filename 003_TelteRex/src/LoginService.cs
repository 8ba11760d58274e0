/*
 * Implements ILoginService as a thin layer over the data models: each operation builds a new
 * LoginModel or CPWorkerModel and returns that model's ClientResponse unchanged. Authenticate and
 * ForgotPassword pass the posted values straight to the model. Every other operation first runs a
 * check on the current incoming web request through Utility, and calls the model only when that
 * check reports ResponseCode.Success. When the check fails, the caller gets a newly created
 * response whose only assigned field is the check's ResponseMessage. No state is kept between
 * calls, because a model is created for each request.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel.Web;
using TelteRex.Utilities;



namespace TelteRex
{
    public class LoginService : ILoginService
    { 
        /// <summary>
        /// Only UserName and Password from the posted detail reach the model, and unlike the later
        /// operations no request check runs first.
        /// </summary>
        public ClientResponse<UserEntity> Authenticate(LoginDetail _LoginDetail)
        {
           
            return new LoginModel().Authenticate(_LoginDetail.UserName, _LoginDetail.Password);
        }
        /// <summary>
        /// Passes just the user name to the model; the Password in the same LoginDetail is not used
        /// here.
        /// </summary>
        public ClientResponse<string> ForgotPassword(LoginDetail _LoginDetail)
        {
            return new LoginModel().ForgotPassword(_LoginDetail.UserName);
        }

        /// <summary>
        /// The check is given only the incoming request, not User_Id, so the id reaches the model
        /// exactly as the caller supplied it.
        /// </summary>
        public ClientResponse<UserEntity> AuthenticateActiveStatus(int User_Id)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            // Created up front so the failure branch has an object to carry the check's message;
            // on success it is replaced wholesale by the model's response.
            ClientResponse<UserEntity> response = new ClientResponse<UserEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().AuthenticateActiveStatus(User_Id);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }
        
        /// <summary>
        /// Uses the separate SDK variant of the request check and answers from CPWorkerModel rather
        /// than LoginModel. param_type and param_value are forwarded unchanged, so the model
        /// decides how they select a worker.
        /// </summary>
        public ClientResponse<GetCPWorker> AuthenticateUserSDK(int param_type, string param_value)
        {
            var authuser = Utility.AuthenticateUserdetailSDK(WebOperationContext.Current.IncomingRequest);
            ClientResponse<GetCPWorker> response = new ClientResponse<GetCPWorker>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new CPWorkerModel().GetCPWorkerDetails(param_type,param_value);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// The supplied login details go to the model only after the request passes the check, and
        /// the model's string response is returned as is.
        /// </summary>
        public ClientResponse<string> UserLoginDetails(LoginUserDetails _LD)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().UserLoginDetails(_LD);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

       /// <summary>
       /// Takes no arguments, so the result depends only on the request check and on what
       /// LoginModel returns.
       /// </summary>
       public ClientResponse<List<GetSplashImages>> GetSplashImages()
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
          
            ClientResponse<List<GetSplashImages>> response = new ClientResponse<List<GetSplashImages>>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().GetSplashImages();
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        public ClientResponse<GetMarketingDetails> GetMarketingTools()
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<GetMarketingDetails> response = new ClientResponse<GetMarketingDetails>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().GetMarketingTools();
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// type and ID are forwarded as raw strings without parsing, so any validation of them
        /// happens in the model.
        /// </summary>
        public ClientResponse<GetMarketingDetails> GetMarketingToolsStateWise(string type, string ID)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<GetMarketingDetails> response = new ClientResponse<GetMarketingDetails>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().GetMarketingToolsStateWise(type, ID);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// On a failed check, the returned ClientResponse&lt;int&gt; is the freshly constructed one
        /// with only ResponseMessage set.
        /// </summary>
        public ClientResponse<int> GetLatestAppVersionControl(string VersionCode)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<int> response = new ClientResponse<int>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().GetLatestAppVersionControl(VersionCode);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }
        /// <summary>
        /// Follows the same guarded pattern and takes the same type and ID arguments as
        /// GetMarketingToolsStateWise, but the model returns a MarketingToolsScheme.
        /// </summary>
        public ClientResponse<MarketingToolsScheme> GetMarketingToolsScheme(string type, string ID)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<MarketingToolsScheme> response = new ClientResponse<MarketingToolsScheme>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new LoginModel().GetMarketingToolsScheme(type, ID);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }
    }
}
