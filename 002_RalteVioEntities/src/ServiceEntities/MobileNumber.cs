/*
 * Wraps one mobile number string, held by ContactInfo.MobileNumber.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class MobileNumber
    {
        public string Number { get; set; }
    }
}
