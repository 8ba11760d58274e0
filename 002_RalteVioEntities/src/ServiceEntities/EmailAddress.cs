/*
 * Wraps one email address string, held by ContactInfo.EmailAddress.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class EmailAddress
    {
        public string Address { get; set; }
    }
}
