/*
 * Groups a mobile number object and an email address object; both are null until set.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class ContactInfo
    {
        public MobileNumber MobileNumber { get; set; }

        public EmailAddress EmailAddress { get; set; }
    }
}
