/*
 * JSON REST contract for visit records. Two POST operations take a VisitEntity body to add or
 * update a visit. Two GET operations return the visits, or their count, for the User_Id query
 * value, which must parse as an int.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IVisit
    {
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddVisits/")]
        ClientResponse<string> AddVisits(VisitEntity _VE);

        /// <summary>
        /// Same body type and bare format as AddVisits; only the path segment tells the two apart.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateVisits/")]
        ClientResponse<string> UpdateVisits(VisitEntity _VE);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetVisitData/?User_Id={User_Id}")]
        ClientResponse<List<VisitEntity>> GetVisitData(int User_Id);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetVisitCount/?User_Id={User_Id}")]
        ClientResponse<int> GetVisitCount(int User_Id);
    }
}
