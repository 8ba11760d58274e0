/*
 * Implements IProfileApproval with two operations. Each one checks the current web request through
 * Utility and, only when the check reports ResponseCode.Success, delegates to a new
 * ProfileApprovalModel. A failed check yields a new response holding just the check's
 * ResponseMessage.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class ProfileApproval : IProfileApproval
    {
        /// <summary>
        /// User_Id is forwarded unchanged, because the check receives only the request and not this
        /// id.
        /// </summary>
        public ClientResponse<ProfileApprovalEntity> GetProfileApprovalList(int User_Id)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse < ProfileApprovalEntity > response = new ClientResponse < ProfileApprovalEntity >();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                 response = new ProfileApprovalModel().GetProfileApprovalList(User_Id);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;

        }

        /// <summary>
        /// The approval detail is forwarded whole, and the model's string response comes back
        /// without change.
        /// </summary>
        public ClientResponse<string> ProfileApprovalAction(ProfieApprovalDetailEntity _AE)
        {
            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new ProfileApprovalModel().ProfileApprovalAction(_AE);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }
    }
}
