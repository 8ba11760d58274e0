/*
 * Defines a single JSON GET that returns leaderboard details for one user; the User_Id query value
 * must convert to a 64-bit long.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ILeaderBoardDetails
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetLeaderBoardDetails/?User_Id={User_Id}")]
        ClientResponse<LBNAVvsPODetailDetail> GetLeaderBoardDetails(long User_Id);
    }
}
