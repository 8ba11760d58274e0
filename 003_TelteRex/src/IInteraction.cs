/*
 * Defines the interaction contract with a paged list per integer user and a detail lookup keyed by
 * a decimal id.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IInteraction
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetInteractionList/?User_Id={User_Id}&PageIndex={PageIndex}")]
        ClientResponse<InteractionData> GetInteractionList(int User_Id, int PageIndex);

        /// <summary>
        /// The id binds to decimal, so the query text must convert to a number; a value such as
        /// 12.5 converts as well as 12.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetInteractionDetails/?InteractionID={InteractionID}")]
        ClientResponse<InteractionEntity> GetInteractionDetails(decimal InteractionID);
    }
}
