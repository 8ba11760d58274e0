/*
 * Exposes competitor data through three JSON endpoints: a parameterless GET for products, a POST
 * that takes a list of competitor entries, and a GET that lists entries by retailer and context.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ICompetitor
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetCompetitorData/")]
        ClientResponse<List<ProductEntity>> GetCompetitorData();

        /// <summary>
        /// With the default bare body style, the POST body is the JSON array itself, and the reply
        /// is also a list rather than a single status.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddCompetitorData/")]
        ClientResponse<List<CompetitorAddEntity>> AddCompetitorData(List<CompetitorEntity> _CEList);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetCompetitorDataList/?RetailerId={RetailerId}&Context={Context}")]
        ClientResponse<CompetitorListEntity> GetCompetitorDataList(string RetailerId, string Context);
    }
}
