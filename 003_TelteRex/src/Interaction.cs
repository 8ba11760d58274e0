/*
 * Interaction service operations: a paged interaction list for a user and the details of one
 * interaction. Both authenticate the incoming WCF web request via Utility.AuthenticateUserdetail
 * and build a new InteractionModel only on Success. Otherwise they return a response with only the
 * authentication ResponseMessage set.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Interaction : IInteraction
    {
        /// <summary>
        /// PageIndex goes to the model untouched, so the paging rules belong to InteractionModel.
        /// </summary>
        public ClientResponse<InteractionData> GetInteractionList(int User_Id, int PageIndex)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                InteractionModel _InteractionModel = new InteractionModel();
                return _InteractionModel.GetInteractionList(User_Id, PageIndex);
            }
            else
            {
                ClientResponse<InteractionData> _cr = new ClientResponse<InteractionData>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
        }

        /// <summary>
        /// The interaction identifier is a decimal and is passed to the model without rounding or
        /// range checks.
        /// </summary>
        public ClientResponse<InteractionEntity> GetInteractionDetails(decimal InteractionID)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                InteractionModel _InteractionModel = new InteractionModel();
                return _InteractionModel.GetInteractionDetails(InteractionID);
            }
            else
            {
                ClientResponse<InteractionEntity> _cr = new ClientResponse<InteractionEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }
    }
}
