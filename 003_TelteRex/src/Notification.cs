/*
 * Fetches a user's notification list after authenticating the incoming WCF web request. On Success
 * a new NotificationModel does the lookup for the given int user id; otherwise the method returns
 * an empty NotificationDetails response carrying only the authentication message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Notification : INotification
    {
        public ClientResponse<NotificationDetails> GetNotificationList(int User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                NotificationModel _NotificationModel = new NotificationModel();
                return _NotificationModel.GetNotificationList(User_Id);
            }
            else
            {
                ClientResponse<NotificationDetails> _cr = new ClientResponse<NotificationDetails>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }

        }
    }
}
