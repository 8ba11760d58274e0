/*
 * Declares a WCF REST contract with two JSON GET operations keyed by a retailer id, the second
 * also taking a product code; both wrap their result in ClientResponse.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ICalculator
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetQuantityCalculatorDetails/?RetailerID={RetailerID}")]
        ClientResponse<QuantityCalculatorEntity> GetQuantityCalculatorDetails(string RetailerID);

        /// <summary>
        /// Both query values bind as strings, so the contract itself checks neither the retailer id
        /// nor the product code format.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetCalculatedQuantityDetails/?RetailerID={RetailerID}&ProductCode={ProductCode}")]
        ClientResponse<CalculatedQuantityEntity> GetCalculatedQuantityDetails(string RetailerID, string ProductCode);
    }
}
