/*
 * Row shape for a user login record with the same fields as VW_Users plus modification audit
 * fields.
 */
using System;

namespace DataLayer
{
    public class WV_Users
    {
        public decimal Login_ID { get; set; }
        public string Users_Id { get; set; }
        public string User_Password { get; set; }
        public string User_Key { get; set; }
        public string User_Type { get; set; }
        /// <summary>
        /// Nullable bool and DateTime are written with ? here, equivalent to Nullable&lt;T&gt; in
        /// VW_Users.
        /// </summary>
        public bool? RecordStatus { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
    }
}
