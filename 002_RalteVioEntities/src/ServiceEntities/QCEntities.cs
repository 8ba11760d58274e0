/*
 * Holds a client name, key and user id, a token with a message, and a retailer id to update;
 * QCEntities itself is an empty internal class.
 */
namespace RalteVio.Entities.ServiceEntities
{
    class QCEntities
    {
    }

    public class QCClientDetail
    {
        public string ClientName { get; set; }
        public string Key { get; set; }
        public string UserID { get; set; }
    }

    public class QCTokenResponse
    {
        public string token { get; set; }
        public string message { get; set; }
    }

    public class QCUpdateRequest
    {
        public string retailerId { get; set; }
    }
}
