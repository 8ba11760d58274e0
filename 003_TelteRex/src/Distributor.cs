/*
 * Distributor lookup operations. Three of them (the list, the single lookup and the search) first
 * ask AddRetailerModel.GetPinCodeByRetailer for the pincodes tied to User_Id. They join the
 * dictionary values into one comma-terminated string and pass that string to DistributorModel. The
 * details and by-pincode operations skip this step and forward their arguments directly. Every
 * operation authenticates the current WCF web request through Utility.AuthenticateUserdetail; on
 * anything other than Success it returns an empty typed response holding only the authentication
 * message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;
using System.Collections.Generic;

namespace TelteRex
{
    public class Distributor : IDistributor
    {
        public ClientResponse<List<DistributorEntity>> GetDistributorList(string User_Id, int PageIndex)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            // Collects the pincodes; it starts empty, so a retailer with no pincode entries yields
            // an empty string.
            string PincodeData = string.Empty;
            ClientResponse<Dictionary<string, string>> entitiesData = new ClientResponse<Dictionary<string, string>>();
            // Only the values of the returned dictionary are used below; its keys are ignored.
            entitiesData = new AddRetailerModel().GetPinCodeByRetailer(User_Id);
            var entities = entitiesData.Response;
            // For example, values "560001" and "560002" produce "560001,560002,", with a trailing
            // comma after the last entry, and DistributorModel receives the string in that form.
            foreach (var entity in entities)
            {
                PincodeData = PincodeData + entity.Value + ",";
            }
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                DistributorModel _distributor = new DistributorModel();
                // PageIndex goes to the model unchanged, together with the joined pincode string.
                return _distributor.GetDistributorList(PincodeData, PageIndex);
            }
            else
            {
                ClientResponse<List<DistributorEntity>> _cr = new ClientResponse<List<DistributorEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }

        /// <summary>
        /// Builds the same comma-terminated pincode string as GetDistributorList but passes it to
        /// DistributorModel.GetDistributor without a page index.
        /// </summary>
        public ClientResponse<List<DistributorEntity>> GetDistributor(string User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            string PincodeData = string.Empty;
            ClientResponse<Dictionary<string, string>> entitiesData = new ClientResponse<Dictionary<string, string>>();
            entitiesData = new AddRetailerModel().GetPinCodeByRetailer(User_Id);
            var entities = entitiesData.Response;
            foreach (var entity in entities)
            {
                PincodeData = PincodeData + entity.Value + ",";
            }
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                DistributorModel _distributor = new DistributorModel();
                return _distributor.GetDistributor(PincodeData);
            }
            else
            {
                ClientResponse<List<DistributorEntity>> _cr = new ClientResponse<List<DistributorEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }

        /// <summary>
        /// Unlike the pincode-based lookups, this takes a distributor identifier and a numeric user
        /// id and forwards both to DistributorDetailModel, a separate model from DistributorModel.
        /// </summary>
        public ClientResponse<DistributorDetailEntity> GetDistributorDetails(string DistributorID, long User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                DistributorDetailModel _DistributorDetail = new DistributorDetailModel();
                return _DistributorDetail.GetDistributorDetails(DistributorID, User_Id);
            }
            else
            {
                ClientResponse<DistributorDetailEntity> _cr = new ClientResponse<DistributorDetailEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }

        /// <summary>
        /// Builds the same comma-terminated pincode string and pairs it with the caller's
        /// SearchFilter for DistributorModel.GetDistributorListSearch; the filter is neither
        /// trimmed nor checked here.
        /// </summary>
        public ClientResponse<List<DistributorEntity>> GetDistributorListForSearch(string User_Id, string SearchFilter)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            string PincodeData = string.Empty;
            ClientResponse<Dictionary<string, string>> entitiesData = new ClientResponse<Dictionary<string, string>>();
            entitiesData = new AddRetailerModel().GetPinCodeByRetailer(User_Id);
            var entities = entitiesData.Response;
            foreach (var entity in entities)
            {
                PincodeData = PincodeData + entity.Value + ",";
            }
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                DistributorModel _distributor = new DistributorModel();
                return _distributor.GetDistributorListSearch(PincodeData, SearchFilter);
            }
            else
            {
                ClientResponse<List<DistributorEntity>> _cr = new ClientResponse<List<DistributorEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }

        /// <summary>
        /// Takes one pincode directly from the caller instead of deriving pincodes from a retailer,
        /// so no AddRetailerModel lookup is made.
        /// </summary>
        public ClientResponse<List<DistributorList>> GetDistributorListByPincode(string pincode)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                DistributorModel _distributor = new DistributorModel();
                return _distributor.GetDistributorListByPincode(pincode);
            }
            else
            {
                ClientResponse<List<DistributorList>> _cr = new ClientResponse<List<DistributorList>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }
    }
}
