/*
 * Row shape for one notification addressed to a user, with its type, time and text.
 */
using System;

namespace DataLayer
{
    public class WV_Notifications
    {
        public long User_ID { get; set; }
        public string Emp_Code { get; set; }
        public string Notification_type { get; set; }
        public Nullable<System.DateTime> Notification_Datetime { get; set; }
        public string Notifications { get; set; }
    }
}
