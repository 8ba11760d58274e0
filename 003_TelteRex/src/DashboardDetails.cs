/*
 * Returns a user's dashboard summary once the incoming web request authenticates. The work is
 * delegated to ETQRModel.GetDashBoardDetail with the 64-bit user id, and a failed authentication
 * returns an empty response holding only the failure message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;
using System;

namespace TelteRex
{
    public class DashboardDetails : IDashboardDetails
    {
        public ClientResponse<UserDashboard> GetDashBoardDetail(Int64 user_id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                ETQRModel _UserModel = new ETQRModel();
                // The id used is the caller's user_id argument, not a value taken from the
                // authentication result.
                return _UserModel.GetDashBoardDetail(user_id);
            }
            else
            {
                ClientResponse<UserDashboard> _cr = new ClientResponse<UserDashboard>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }
    }
}
