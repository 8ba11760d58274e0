/*
 * Defines a single JSON GET that returns notification details for a user whose id must parse as an
 * int from the query string.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface INotification
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetNotificationList/?User_Id={User_Id}")]
        ClientResponse<NotificationDetails> GetNotificationList(int User_Id);
    }
}
