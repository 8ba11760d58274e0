/*
 * Defines a single JSON GET that returns one user's dashboard; the user_id query value binds to a
 * 64-bit integer, so it must parse as one.
 */
using RalteVio.Entities.ServiceEntities;
using System;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IDashboardDetails
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDashBoardDetail/?user_id={user_id}")]
        ClientResponse<UserDashboard> GetDashBoardDetail(Int64 user_id);
    }
}
