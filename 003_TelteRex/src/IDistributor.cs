/*
 * Defines the distributor lookup contract with five JSON GET operations: paged, unpaged and search
 * lists for a user, one distributor's details, and a list by pincode. Most operations take the
 * user id as a string, but the details call takes it as a long. The pincode lookup returns a
 * different element type from the other lists.
 */
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IDistributor
    {
        /// <summary>
        /// Only PageIndex is typed int; User_Id stays a string, so the contract does not check that
        /// it is numeric.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributorList/?User_Id={User_Id}&PageIndex={PageIndex}")]
        ClientResponse<List<DistributorEntity>> GetDistributorList(string User_Id, int PageIndex);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributor/?User_Id={User_Id}")]
        ClientResponse<List<DistributorEntity>> GetDistributor(string User_Id);

        /// <summary>
        /// The DistributorID is a free string, while the same route needs User_Id to convert to a
        /// long.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributorDetails/?DistributorID={DistributorID}&User_Id={User_Id}")]
        ClientResponse<DistributorDetailEntity> GetDistributorDetails(string DistributorID, long User_Id);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributorListForSearch/?User_Id={User_Id}&SearchFilter={SearchFilter}")]
        ClientResponse<List<DistributorEntity>> GetDistributorListForSearch(string User_Id, string SearchFilter);

        /// <summary>
        /// The pincode stays a string and no user id is passed, unlike the other list routes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributorListByPincode/?pincode={pincode}")]
        ClientResponse<List<DistributorList>> GetDistributorListByPincode(string pincode);
    }
}
