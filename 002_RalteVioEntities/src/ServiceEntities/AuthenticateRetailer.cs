/*
 * Holds one retailer id, and with no DataContract attribute its public property serializes by
 * default.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class AuthenticateRetailer
    {
        public string RetailerID {get;set;}
    }
}
