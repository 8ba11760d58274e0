/*
 * Defines the profile contract: read and update personal details, store and read profile settings,
 * upload a profile picture and change the password. Reads are GETs keyed by an int user id. Writes
 * are POSTs with bare JSON bodies, except the picture upload, which takes the raw request body.
 */
using RalteVio.Entities.ServiceEntities;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IPersonalProfile
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPersonalProfileDetails/?User_Id={User_Id}")]
        ClientResponse<PersonalProfileEntity> GetPersonalProfileDetails(int User_Id);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdatePersonalProfile/")]
        ClientResponse<string> UpdatePersonalProfile(PersonalProfileDetails pp);

        /// <summary>
        /// AddProfileSetting posts the same ProfileSettingEntity that GetProfileSetting returns, so
        /// both directions share one shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddProfileSetting/")]
        ClientResponse<string> AddProfileSetting(ProfileSettingEntity PE);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetProfileSetting/?UserId={UserId}")]
        ClientResponse<ProfileSettingEntity> GetProfileSetting(int UserId);

        /// <summary>
        /// The three ids come from the query string as strings, and the Stream is the only body
        /// parameter, so it receives the raw picture bytes rather than JSON despite the declared
        /// request format.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UploadPersonalProfilePic/?UserID={UserID}&Createdby={Createdby}&Modifiedby={Modifiedby}")]
        ClientResponse<string> UploadPersonalProfilePic(string UserID, string Createdby, string Modifiedby, Stream stream);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdatePassword/")]
        ClientResponse<string> UpdatePassword(ChangePassword _CP);
    }
}
