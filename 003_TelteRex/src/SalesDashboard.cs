/*
 * Gives the sales dashboard for a user id through a web-service operation guarded by
 * Utility.AuthenticateUserdetail. On a Success code SalesDashboardModel supplies the whole
 * response. On any other code the caller gets an empty response carrying only the authentication
 * message.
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
    public class SalesDashboard : ISalesDashboard
    {
        /// <summary>
        /// This function used to sale dashboard detail based on login user
        /// </summary>
        /// <param name="User_Id"></param>
        /// <returns></returns>
        public ClientResponse<SalesDashboardData> GetSalesDashboardDetails(long User_Id)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<SalesDashboardData> response = new ClientResponse<SalesDashboardData>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // User_Id comes from the caller's parameter, not from the authenticated
                // UserEntity, which this method does not read.
                response = new SalesDashboardModel().GetSalesDashboardDetails(User_Id);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }


    }
}
