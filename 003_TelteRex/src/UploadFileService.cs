/*
 * Receives a file stream with an id and file name, and passes it to FileUploadModel once the
 * request passes Utility.AuthenticateUserdetail.
 */
using log4net;
using log4net.Config;
using System.IO;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class UploadFileService : IUploadFileService
    {
        /// <summary>
        /// This Function is used to Upload a File
        /// </summary>
        /// <param name="id"></param>
        /// <param name="fileName"></param>
        /// <param name="stream"></param>
        /// <returns></returns>
        
        public ClientResponse<string> UploadFile(string id, string fileName, Stream stream)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            // There is no else branch. When authentication fails, the fresh response is returned
            // with no message copied into it, unlike the other services.
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                response = new FileUploadModel().UploadFile(id, fileName, stream);
            }

            return response;
        }
    }
}
