/*
 * Implements IRCCommentary with a single insert operation. It runs the Utility request check and,
 * on ResponseCode.Success, passes the entity to a new RcCommentary model. Otherwise it returns an
 * empty response carrying the check's message.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class RCCommentary : IRCCommentary
    {
        public ClientResponse<string> RcCommentaryInsert(RccommentaryEntity _RC)
        { 

            var authuser = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (authuser != null && authuser.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                response = new RcCommentary().RcCommentaryInsert(_RC);
            }
            else { response.ResponseMessage = authuser.ResponseMessage; }

            return response;
        }

    }
}
