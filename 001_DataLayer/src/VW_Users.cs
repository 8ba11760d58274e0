using System;

namespace DataLayer
{
    public class VW_Users
    {
        /// <summary>
        /// Login_ID is a non-nullable decimal, so it always has a value, unlike the audit fields.
        /// </summary>
        public decimal Login_ID { get; set; }
        public string User_password { get; set; }
        public string Users_Id { get; set; }
        public string User_Key { get; set; }
        public string User_Type { get; set; }
        public Nullable<bool> RecordStatus { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
    }
}
