/*
 * JSON REST contract for the sales validation of a distributor. The GET operations read validation
 * details, the validation choices, the available years and a month for a year. AddSalesValidation
 * and CancelSalesValidtion change data through POST. Every parameter except the posted entity is a
 * string from the query, years and months included, so nothing here checks that they are numbers.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ISalesValidation
    {
        /// <summary>
        /// Five query values are bound by name; one that the request leaves out reaches the method
        /// as null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSaleValidationDetails/?ValidationID={ValidationID}&User_ID={User_ID}&DistributorID={DistributorID}&ValidationForDate={ValidationForDate}&TerritoryCode={TerritoryCode}")]
        ClientResponse<SalesValidationEntity> GetSaleValidationDetails(string ValidationID, string User_ID, string DistributorID, string ValidationForDate, string TerritoryCode);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSaleValidationDetailsForDistributor/?DistributorID={DistributorID}&ValidationForDate={ValidationForDate}&User_ID={User_ID}")]
        ClientResponse<SalesValidationEntity> GetSaleValidationDetailsForDistributor(string DistributorID, string ValidationForDate, string User_ID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSaleValidationFor/?ValidationID={ValidationID}")]
        ClientResponse<System.Collections.Generic.List<DropDownEntityList>> GetSaleValidationFor(string ValidationID);

        /// <summary>
        /// The entity is the bare JSON body; the template has no query values.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddSalesValidation/")]
        ClientResponse<string> AddSalesValidation(SalesValidationAddEntity _SV);

        /// <summary>
        /// The items are nullable ints, so the JSON array may hold null entries.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetYear/")]
        ClientResponse<System.Collections.Generic.List<int?>> GetYear();

        /// <summary>
        /// Year stays a string here, and the reply is a nullable int, so it may carry null instead
        /// of a month.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetMaxMonth/?DistributorID={DistributorID}&Login_ID={Login_ID}&Year={Year}")]
        ClientResponse<int?> GetMaxMonth(string DistributorID, string Login_ID, string Year);

        /// <summary>
        /// Unlike the other POST operations, this one sends all of its inputs in the query and no
        /// body; the reply is an int.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CancelSalesValidtion/?LoginID={LoginID}&DistributorID={DistributorID}&Year={Year}&Month={Month}&tcode={tcode}")]
        ClientResponse<int> CancelSalesValidtion(string LoginID, string DistributorID, string Year, string Month, string tcode);
    }
}
