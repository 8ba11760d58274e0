/*
 * Declares a WCF REST contract with one JSON POST operation for file uploads.
 */
using RalteVio.Entities.ServiceEntities;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]    
    public interface IUploadFileService
    {
        /// <summary>
        /// The id and fileName come from the query string, while the file content is the raw
        /// request stream.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json,
        UriTemplate = "UploadFile/?id={id}&fileName={fileName}")]
        ClientResponse<string> UploadFile(string id, string fileName, Stream stream);
    }
}
