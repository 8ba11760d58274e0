/*
 * JSON GET contract that lists the round calculated points of one retailer in one program, from
 * the Retailer_Id and ProgramId query values; ProgramId must parse as an int.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IRoundCalculatedPoints
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRoundCalculatedPointsList/?Retailer_Id={Retailer_Id}&ProgramId={ProgramId}")]
        ClientResponse<List<RoundCalculatedPointsEntity>> GetRoundCalculatedPointsList(string Retailer_Id, int ProgramId);
    }
}
