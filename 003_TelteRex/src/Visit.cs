/*
 * Records and reads retailer visits through web-service operations: adding and updating a visit,
 * listing a user's visits and counting them. Each method authenticates the current WCF request
 * with Utility.AuthenticateUserdetail and creates a new VisitModel only on a Success code,
 * returning that model's response whole. A failed check returns the empty response with just the
 * authentication message.
 */
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;
using System.Collections.Generic;

namespace TelteRex
{
    public class Visit : IVisit
    {
        /// <summary>
        /// This function used to Add Visits
        /// </summary>
        /// <param name="_VE"></param>
        /// <returns></returns>
        public ClientResponse<string> AddVisits(VisitEntity _VE)
        {
            // The check uses the request itself, not _VE, so the entity plays no part in
            // authentication.
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            

            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                    // The VisitEntity is forwarded unchanged; how a new visit is stored is left to
                    // VisitModel.AddVisits.
                    response = new VisitModel().AddVisits(_VE);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;

        }

        /// <summary>
        /// This function used to Update Visits
        /// </summary>
        /// <param name="_VE"></param>
        /// <returns></returns>
        public ClientResponse<string> UpdateVisits(VisitEntity _VE)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();


            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                    // This method picks no visit itself; the whole entity goes to
                    // VisitModel.UpdateVisits.
                    response = new VisitModel().UpdateVisits(_VE);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;

        }

        /// <summary>
        /// This function used to Retailer visit data
        /// </summary>
        /// <param name="User_Id"></param>
        /// <returns></returns>
        public ClientResponse<List<VisitEntity>> GetVisitData(int User_Id)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<VisitEntity>> response = new ClientResponse<List<VisitEntity>>();

            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                    // User_Id is an int here, while the sales dashboard takes a long user id; the
                    // value is passed as given.
                    response = new VisitModel().GetVisitData(User_Id);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;

        }

        /// <summary>
        /// This function used to Retailer visit Count
        /// </summary>
        /// <param name="User_Id"></param>
        /// <returns></returns>
        public ClientResponse<int> GetVisitCount(int User_Id)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<int> response = new ClientResponse<int>();


            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // The count comes back as ClientResponse<int> from the model. On failed
                // authentication only the message is set, and the count is left as the fresh
                // response holds it.
                response = new VisitModel().GetVisitCount(User_Id);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;

        }

    }
}
