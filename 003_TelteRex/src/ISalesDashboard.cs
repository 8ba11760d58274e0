/*
 * JSON GET contract returning the sales dashboard data for the User_Id query value, which must
 * parse as a long.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ISalesDashboard
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSalesDashboardDetails/?User_Id={User_Id}")]
        ClientResponse<SalesDashboardData> GetSalesDashboardDetails(long User_Id);
    }
}
