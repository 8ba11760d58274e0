/*
 * Holds one result row for a worker: a numeric user id plus employee code, name, email, mobile,
 * role code and password text.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_CPWorkerDetails_Result1
    {
        public long UserId { get; set; }
        public string EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string RoleCode { get; set; }
        public string Password { get; set; }
    }
}
