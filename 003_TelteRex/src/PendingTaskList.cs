/*
 * Two pending-task queries with the same shape. Each authenticates the current WCF web request via
 * Utility.AuthenticateUserdetail, then on Success asks a new PendingTaskModel for a list of
 * PendingTaskEntity. Otherwise it returns an empty list response carrying only the authentication
 * message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;
using System.Collections.Generic;

namespace TelteRex
{
    public class PendingTaskList : IPendingTaskList
    {
        public ClientResponse<List<PendingTaskEntity>> GetPendingTask(int User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                PendingTaskModel _PTL = new PendingTaskModel();
                return _PTL.GetPendingTask(User_Id);
            }
            else
            {
                ClientResponse<List<PendingTaskEntity>> _cr = new ClientResponse<List<PendingTaskEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }

        /// <summary>
        /// Takes the same input and returns the same type as GetPendingTask but calls
        /// PendingTaskModel.GetRetailerPendingTask, so the two methods differ only in which model
        /// query runs.
        /// </summary>
        public ClientResponse<List<PendingTaskEntity>> GetRetailerPendingTask(int User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                PendingTaskModel _PTL = new PendingTaskModel();
                return _PTL.GetRetailerPendingTask(User_Id);
            }
            else
            {
                ClientResponse<List<PendingTaskEntity>> _cr = new ClientResponse<List<PendingTaskEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
        }
    }
}
