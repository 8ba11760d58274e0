/*
 * Reads one user's notifications from the database and returns them wrapped in a ClientResponse.
 * GetNotificationList fetches the user's WV_Notifications rows without change tracking and maps
 * each row to a NotificationEntity. Any exception becomes a failure response carrying the
 * exception text and a null Response.
 */
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using RalteVio.Entities.Enums;

namespace DataLayer.Models
{
    public class NotificationModel
    {
        public ClientResponse<NotificationDetails> GetNotificationList(int User_Id)
        {
            var returnMessage = new ClientResponse<NotificationDetails>();
            var notificationdata = new NotificationDetails();
            // The list starts empty, so a user with no rows still gets a success response with an
            // empty list rather than null.
            notificationdata.NotificationList = new List<NotificationEntity>();
            try
            {
               
                    using (RC_MobileEntities db = new RC_MobileEntities())
                    {
                        var data = db.WV_Notifications.AsNoTracking().Where(q => q.User_ID == User_Id);
                        // AsEnumerable makes the projection run in memory after the rows are
                        // fetched; Title and Type both take Notification_type.
                        notificationdata.NotificationList.AddRange(data.AsEnumerable().Select(n => new NotificationEntity
                        {
                            Message = n.Notifications,
                            NotificationDateTime = n.Notification_Datetime.ToString(),
                            Title = n.Notification_type,
                            Type = n.Notification_type,
                        }).ToList());
                    }
                
                returnMessage.IsStatus = true;
                returnMessage.Response = notificationdata;
                returnMessage.ResponseCode = ResponseCode.Success;
                returnMessage.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                returnMessage.IsStatus = false;
                returnMessage.ResponseCode = ResponseCode.Fail;
                returnMessage.ResponseMessage = ex.ToString();
                returnMessage.Response = null;
            }
            return returnMessage;
            
        }
        
    }
}
