/*
 * Defines the complaint contract: a paged list per user, details by complaint id, and a POST that
 * submits one complaint object and returns a string.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IComplaint
    {
        /// <summary>
        /// Both query values bind to int, so text that does not parse as an integer fails
        /// conversion before the operation runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetComplaintList/?User_Id={User_Id}&PageIndex={PageIndex}")]
        ClientResponse<ComplaintsEntity> GetComplaintList(int User_Id, int PageIndex);

        /// <summary>
        /// The query key must match the parameter name CompliantID as spelled here.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetComplaintDetails/?CompliantID={CompliantID}")]
        ClientResponse<ComplaintDetailListEntity> GetComplaintDetails(string CompliantID);

        /// <summary>
        /// The body is the bare JSON object, not wrapped in an outer property.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddCompliant/")]
        ClientResponse<string> AddCompliant(ComlaintMailEntity CME);
    }
}
