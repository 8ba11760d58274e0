using System.ServiceModel;
using System.ServiceModel.Activation;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel.Web;
using System.IO;
using TelteRex.Utilities;
namespace TelteRex
{
    public class PersonalProfile : IPersonalProfile
    {
        public ClientResponse<PersonalProfileEntity> GetPersonalProfileDetails(int User_Id)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<PersonalProfileEntity> ll = new ClientResponse<PersonalProfileEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new PersonalProfileModel().GetPersonalProfileDetails(User_Id);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;

        }

        public ClientResponse<string> UpdatePersonalProfile(PersonalProfileDetails pp)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> ll = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new PersonalProfileModel().UpdatePersonalProfile(pp);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<string> AddProfileSetting(ProfileSettingEntity PE)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> ll = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new ProfileSettingModel().AddProfileSetting(PE);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<ProfileSettingEntity> GetProfileSetting(int UserId)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<ProfileSettingEntity> ll = new ClientResponse<ProfileSettingEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new ProfileSettingModel().GetProfileSetting(UserId);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<string> UploadPersonalProfilePic(string UserID, string Createdby, string Modifiedby, Stream stream)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> ll = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new PersonalProfileModel().UploadPersonalProfilePic(UserID, Createdby, Modifiedby, stream);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }

        public ClientResponse<string> UpdatePassword(ChangePassword _CP)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> ll = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                ll = new PersonalProfileModel().UpdatePassword(_CP);
            }
            else { ll.ResponseMessage = authuser.ResponseMessage; }

            return ll;
        }
    }
}
