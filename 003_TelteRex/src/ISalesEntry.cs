/*
 * JSON REST contract for sales entry. The GET operations return the product list and the saved
 * entries for a retailer, distributor code and entry date, and the retailers of a distributor's
 * territory. AddSalesEntry posts a list of entry details. Every input except the posted list is a
 * string taken from the query, dates included.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ISalesEntry
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRaltevioProductList/?RetailerID={RetailerID}&EntryDate={EntryDate}&DIS_CODE={DIS_CODE}")]
        ClientResponse<List<SalesEntryProductList>> GetRaltevioProductList(string RetailerID, string EntryDate, string DIS_CODE);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetails/?DistributorID={DistributorID}&territoryCode={territoryCode}")]
        ClientResponse<List<RetailerEntity>> GetRetailerDetails(string DistributorID, string territoryCode);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSalesEntryList/?RetailerID={RetailerID}&EntryDate={EntryDate}&DIS_CODE={DIS_CODE}")]
        ClientResponse<SalesEntryEntity> GetSalesEntryList(string RetailerID, string EntryDate, string DIS_CODE);

        /// <summary>
        /// This POST has no query variables, so the list is the request body itself: a bare JSON
        /// array, because no BodyStyle is set and the default is Bare.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddSalesEntry/")]
        ClientResponse<string> AddSalesEntry(List<SalesEntryDetailEntity> SEL);

        /// <summary>
        /// Takes no input; the template has no query, so nothing is bound from the query string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSalesEntryFor/")]
        ClientResponse<List<SalesEntryFor>> GetSalesEntryFor();
    }
}
