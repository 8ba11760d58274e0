/*
 * Defines the profile approval contract: a GET returns the approval list for an int user id, and a
 * POST takes one approval detail as a bare JSON body and returns a string.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IProfileApproval
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetProfileApprovalList/?User_Id={User_Id}")]
        ClientResponse<ProfileApprovalEntity> GetProfileApprovalList(int User_Id);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "ProfileApprovalAction/")]
        ClientResponse<string> ProfileApprovalAction(ProfieApprovalDetailEntity _AE);
    }
}
