/*
 * Defines a single POST that takes one commentary entity as a bare JSON body and returns a string
 * inside the ClientResponse wrapper.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IRCCommentary
    {
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "RcCommentaryInsert/")]
        ClientResponse<string> RcCommentaryInsert(RccommentaryEntity _RC);
    }
}
