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
        public ClientResponse<UserEntity> Authenticate(LoginDetail _LoginDetail)
        {
           
            return new LoginModel().Authenticate(_LoginDetail.UserName, _LoginDetail.Password);
        }
        public ClientResponse<string> ForgotPassword(LoginDetail _LoginDetail)
        {
            return new LoginModel().ForgotPassword(_LoginDetail.UserName);
        }

        public ClientResponse<UserEntity> AuthenticateActiveStatus(int User_Id)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<UserEntity> ll = new ClientResponse<UserEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().AuthenticateActiveStatus(User_Id);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }
        
        public ClientResponse<GetCPWorker> AuthenticateUserSDK(int param_type, string param_value)
        {
            var authuser = Utility.AuthenticateUserdetailSDK(WebOperationContext.Current.IncomingRequest);
            ClientResponse<GetCPWorker> ll = new ClientResponse<GetCPWorker>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new CPWorkerModel().GetCPWorkerDetails(param_type,param_value);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<string> UserLoginDetails(LoginUserDetails _LD)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> ll = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().UserLoginDetails(_LD);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

       public ClientResponse<List<GetSplashImages>> GetSplashImages()
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
          
            ClientResponse<List<GetSplashImages>> ll = new ClientResponse<List<GetSplashImages>>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().GetSplashImages();
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<GetMarketingDetails> GetMarketingTools()
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<GetMarketingDetails> ll = new ClientResponse<GetMarketingDetails>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().GetMarketingTools();
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<GetMarketingDetails> GetMarketingToolsStateWise(string type, string ID)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<GetMarketingDetails> ll = new ClientResponse<GetMarketingDetails>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().GetMarketingToolsStateWise(type, ID);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<int> GetLatestAppVersionControl(string VersionCode)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<int> ll = new ClientResponse<int>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().GetLatestAppVersionControl(VersionCode);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }
        public ClientResponse<MarketingToolsScheme> GetMarketingToolsScheme(string type, string ID)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);

            ClientResponse<MarketingToolsScheme> ll = new ClientResponse<MarketingToolsScheme>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new LoginModel().GetMarketingToolsScheme(type, ID);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }
    }
}
