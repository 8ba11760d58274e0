/*
 * WCF REST contract for two JSON GET lookups about one retailer, each wrapped in ClientResponse:
 * its pre-call section and its point statement.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IRetailerPreCallDetails
    {
        /// <summary>
        /// isNotificationRequired and User_Id are converted from query text to int and long, so a
        /// non-numeric value is rejected before the method runs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPreCallDetails/?RetailerID={RetailerID}&isNotificationRequired={isNotificationRequired}&User_Id={User_Id}")]
        ClientResponse<PreCallSection> GetPreCallDetails(string RetailerID, int isNotificationRequired, long User_Id);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerPointStatement/?RetailerID={RetailerID}")]
        ClientResponse<PointStatementEntity> GetRetailerPointStatement(string RetailerID);
    }
}
