/*
 * Complaint service operations: a paged complaint list for a user, the details of one complaint,
 * and the creation of a new complaint. Every operation authenticates the current WCF web request
 * via Utility.AuthenticateUserdetail before building a ComplaintsModel. When the check does not
 * return Success, the method returns a fresh ClientResponse holding only the authentication
 * ResponseMessage, and the model is never created.
 */
using DataLayer.Models;
using DataLayer.Utility;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Complaint : IComplaint
    {
        /// <summary>
        /// PageIndex is passed through as given, so page numbering is decided by
        /// ComplaintsModel.GetComplaintList.
        /// </summary>
        public ClientResponse<ComplaintsEntity> GetComplaintList(int User_Id, int PageIndex)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                ComplaintsModel _ComplaintsModel = new ComplaintsModel();
                return _ComplaintsModel.GetComplaintList(User_Id, PageIndex);
            }
            else
            {
                ClientResponse<ComplaintsEntity> _cr = new ClientResponse<ComplaintsEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }
        /// <summary>
        /// The complaint identifier arrives as a string and is forwarded without conversion.
        /// </summary>
        public ClientResponse<ComplaintDetailListEntity> GetComplaintDetails(string CompliantID)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                ComplaintsModel _ComplaintsModel = new ComplaintsModel();
                return _ComplaintsModel.GetComplaintDetails(CompliantID);
            }
            else
            {
                ClientResponse<ComplaintDetailListEntity> _cr = new ClientResponse<ComplaintDetailListEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }

        /// <summary>
        /// Only RetailerID, UserID and Message are read from the mail entity and passed as separate
        /// arguments to ComplaintsModel.AddCompliant.
        /// </summary>
        public ClientResponse<string> AddCompliant(ComlaintMailEntity CME)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                ComplaintsModel _ComplaintsModel = new ComplaintsModel();
                return _ComplaintsModel.AddCompliant(CME.RetailerID, CME.UserID, CME.Message);
            }
            else
            {
                ClientResponse<string> _cr = new ClientResponse<string>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
        }
    }
}
