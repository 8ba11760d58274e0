/*
 * Defines the pending-task contract with two GETs that share one signature, taking an int user id
 * and returning a list of PendingTaskEntity, so they differ only in route.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IPendingTaskList
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPendingTask/?User_Id={User_Id}")]
        ClientResponse<List<PendingTaskEntity>> GetPendingTask(int User_Id);

        /// <summary>
        /// Uses the same parameter and result types as GetPendingTask; only the path differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerPendingTask/?User_Id={User_Id}")]
        ClientResponse<List<PendingTaskEntity>> GetRetailerPendingTask(int User_Id);
    }
}
