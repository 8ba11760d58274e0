/*
 * Returns leaderboard details for a user once the incoming web request authenticates.
 * LeaderBoardModel builds the data from the long user id, and a failed authentication returns an
 * empty LBNAVvsPODetailDetail response holding only the failure message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class LeaderBoardDetails : ILeaderBoardDetails
    {
        public ClientResponse<LBNAVvsPODetailDetail> GetLeaderBoardDetails(long User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                LeaderBoardModel _LeaderBoardModel = new LeaderBoardModel();
                // The caller's User_Id argument is used here, not an id taken from the
                // authentication result.
                return _LeaderBoardModel.GetLeaderBoardDetails(User_Id);
            }
            else
            {
                ClientResponse<LBNAVvsPODetailDetail> _cr = new ClientResponse<LBNAVvsPODetailDetail>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }
    }
}
