/*
 * Describes one worker record with a user id, employee and role codes, name, email, mobile and
 * password. It carries a list of GeographyDetails entries, each giving a geography's type, code
 * and name as strings.
 */
using System.Collections.Generic;

namespace RalteVio.Entities.ServiceEntities
{
    public class GetCPWorker
    {
        public long UserId { get; set; }
        public string EmployeeCode { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string Mobile { get; set; }
        public string RoleCode { get; set; }
        public string Password { get; set; }
        public List<GeographyDetails> GeographyDetails { get; set; }
    }

    public class GeographyDetails
        {
            public string GeographyType { get; set; }
            public string GeographyCode { get; set; }
            public string GeographyName { get; set; }
        }

}
