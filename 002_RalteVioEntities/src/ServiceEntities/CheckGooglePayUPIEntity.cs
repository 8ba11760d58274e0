/*
 * Result of an existence check: a flag plus a message.
 */
namespace RalteVio.Entities.ServiceEntities
{
    public class CheckGooglePayUPIEntity
    {
        public bool IsExists { get; set; }
        public string Message { get; set; }
    }
}
