/*
 * Returns the calculated point rounds for a retailer within a program as a web-service operation.
 * The caller's request is checked by Utility.AuthenticateUserdetail. Only on Success does
 * RoundCalculatedPointsModel build the list; otherwise the empty response goes back holding just
 * the authentication message.
 */
using log4net;
using log4net.Config;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;

using System.Collections.Generic;

namespace TelteRex
{
    public class RoundCalculatedPoints : IRoundCalculatedPoints
    {
        /// <summary>
        /// This function used to get calculated point list
        /// </summary>
        /// <param name="Retailer_Id"></param>
        /// <param name="ProgramId"></param>
        /// <returns></returns>
        public ClientResponse<List<RoundCalculatedPointsEntity>> GetRoundCalculatedPointsList(string Retailer_Id, int ProgramId)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RoundCalculatedPointsEntity>> response = new ClientResponse<List<RoundCalculatedPointsEntity>>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Retailer_Id and ProgramId reach the model unchanged; nothing checks them at this
                // layer.
                response = new RoundCalculatedPointsModel().GetRoundCalculatedPointsList(Retailer_Id, ProgramId);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }
    }
}
