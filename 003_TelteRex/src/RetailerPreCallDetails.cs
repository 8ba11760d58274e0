/*
 * Serves retailer pre-call data and retailer point statements as web-service operations, each
 * guarded by an authentication check before the work goes to PreCallModel. Both methods pass the
 * current WCF request to Utility.AuthenticateUserdetail. Only on a Success code do they swap their
 * empty response for the model's result. Otherwise they return the empty response carrying the
 * authentication message.
 */
using log4net;
using log4net.Config;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class RetailerPreCallDetails : IRetailerPreCallDetails
    {
        public ClientResponse<PreCallSection> GetPreCallDetails(string RetailerID, int isNotificationRequired, long User_Id)
        {
            // The request comes from WebOperationContext.Current, so this must run inside a WCF
            // web operation where that context is set.
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<PreCallSection> response = new ClientResponse<PreCallSection>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                response = new PreCallModel().GetPreCallDetails(RetailerID, isNotificationRequired, User_Id);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }

        /// <summary>
        /// Function use to get retailer point statemnt detail
        /// </summary>
        /// <param name="RetailerID"></param>
        /// <returns></returns>
        public ClientResponse<PointStatementEntity> GetRetailerPointStatement(string RetailerID)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<PointStatementEntity> response = new ClientResponse<PointStatementEntity>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // A second check, Utility.AuthenticateUserLogin, must also pass. Failing it gives
                // a NotFound code and a message asking the user to register, instead of the first
                // check's message.
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    response = new PreCallModel().GetRetailerPointStatement(RetailerID);
                }
                else
                {
                    response.ResponseCode = ResponseCode.NotFound;
                    response.ResponseMessage = "Invalid user, Please register and try again";
                }
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }
    }
}
