/*
 * Implements IPersonalProfile by running the same Utility check on the current web request before
 * each operation, then delegating to PersonalProfileModel or ProfileSettingModel. A new model
 * instance is created on every call. When the check reports ResponseCode.Success, the model's
 * ClientResponse is returned unchanged. Otherwise a new response is returned that carries only the
 * check's ResponseMessage. The class holds no fields, so calls do not depend on one another.
 */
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
        /// <summary>
        /// The check only sees the incoming request, so it cannot compare the caller against
        /// User_Id; the id goes to the model as given.
        /// </summary>
        public ClientResponse<PersonalProfileEntity> GetPersonalProfileDetails(int User_Id)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<PersonalProfileEntity> response = new ClientResponse<PersonalProfileEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new PersonalProfileModel().GetPersonalProfileDetails(User_Id);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;

        }

        /// <summary>
        /// The whole PersonalProfileDetails object is handed to the model, which decides which of
        /// its fields are saved.
        /// </summary>
        public ClientResponse<string> UpdatePersonalProfile(PersonalProfileDetails pp)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new PersonalProfileModel().UpdatePersonalProfile(pp);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// Profile settings are handled by ProfileSettingModel, not PersonalProfileModel, in both
        /// this add operation and the get below.
        /// </summary>
        public ClientResponse<string> AddProfileSetting(ProfileSettingEntity PE)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new ProfileSettingModel().AddProfileSetting(PE);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// Reads the settings through ProfileSettingModel using the caller-supplied UserId once the
        /// request check passes.
        /// </summary>
        public ClientResponse<ProfileSettingEntity> GetProfileSetting(int UserId)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<ProfileSettingEntity> response = new ClientResponse<ProfileSettingEntity>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new ProfileSettingModel().GetProfileSetting(UserId);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// The stream is passed on unread, so the model is responsible for reading it. The user id
        /// arrives here as a string, unlike the int ids in the other operations.
        /// </summary>
        public ClientResponse<string> UploadPersonalProfilePic(string UserID, string Createdby, string Modifiedby, Stream stream)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new PersonalProfileModel().UploadPersonalProfilePic(UserID, Createdby, Modifiedby, stream);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

        /// <summary>
        /// A password change needs the same successful request check as a profile edit before the
        /// ChangePassword object reaches the model.
        /// </summary>
        public ClientResponse<string> UpdatePassword(ChangePassword _CP)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new PersonalProfileModel().UpdatePassword(_CP);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }
    }
}
