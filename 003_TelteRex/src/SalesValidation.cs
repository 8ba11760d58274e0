/*
 * Handles sales validation for distributors: reading validation details, listing validation
 * options, adding and cancelling validations, and listing years and the latest month. Most methods
 * authenticate the current WCF request through Utility.AuthenticateUserdetail and call a new
 * SalesValidationModel only on Success. Otherwise they return the empty response with the
 * authentication message. Two methods first turn a login id into a pin code via
 * AddRetailerModel.GetPinCodeByRetailer and pass that pin code, not the id, to the model. GetYear
 * calls the model with no request check.
 */
using log4net;
using log4net.Config;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class SalesValidation : ISalesValidation
    {
        /// <summary>
        /// This function used to get sale validation details based on Validation ID
        /// </summary>
        /// <param name="ValidationID"></param>
        /// <returns></returns>
        public ClientResponse<SalesValidationEntity> GetSaleValidationDetails(string ValidationID, string User_ID, string DistributorID, string ValidationForDate, string TerritoryCode)
        {
            // Five string filters go to the model unchanged; none is parsed or checked here.
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<SalesValidationEntity> response = new ClientResponse<SalesValidationEntity>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                response = new SalesValidationModel().GetSaleValidationDetails(ValidationID, User_ID, DistributorID, ValidationForDate, TerritoryCode);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }


        /// <summary>
        /// This function used to get sale validation details based on Login ID for distributor
        /// </summary>
        /// <param name="DistributorID"></param>
        /// <param name="ValidationForDate"></param>
        /// <param name="User_ID"></param>
        /// <returns></returns>
        public ClientResponse<SalesValidationEntity> GetSaleValidationDetailsForDistributor(string DistributorID, string ValidationForDate, string User_ID)
        {
            // User_ID doubles as the login id used to look up the pin code, and is also passed on
            // to the model as the user id.
            string LoginID = string.Empty;
            LoginID = User_ID;
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<SalesValidationEntity> response = new ClientResponse<SalesValidationEntity>();
            string PinCode = string.Empty;
            ClientResponse<System.Collections.Generic.Dictionary<string, string>> pin = new ClientResponse<System.Collections.Generic.Dictionary<string, string>>();
            // The pin-code lookup runs before authentication is checked, so it happens even for a
            // request that then fails the check.
            pin = new AddRetailerModel().GetPinCodeByRetailer(LoginID);
            System.Collections.Generic.Dictionary<string, string> dic = pin.Response;
            // The loop keeps overwriting PinCode, so it ends with the value of the last pair
            // enumerated. With an empty dictionary PinCode stays string.Empty; with a single
            // entry, that entry's value is used.
            foreach (System.Collections.Generic.KeyValuePair<string, string> kv in dic)
            {
                PinCode = kv.Value;
            }
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // The model receives the pin code resolved above, alongside DistributorID,
                // ValidationForDate and User_ID.
                response = new SalesValidationModel().GetSaleValidationDetailsForDist(DistributorID, ValidationForDate, PinCode, User_ID);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }
        /// <summary>
        /// This function used to get sale validation for
        /// </summary>
        /// <param name="ValidationID"></param>
        /// <returns></returns>
        public ClientResponse<System.Collections.Generic.List<DropDownEntityList>> GetSaleValidationFor(string ValidationID)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<System.Collections.Generic.List<DropDownEntityList>> response = new ClientResponse<System.Collections.Generic.List<DropDownEntityList>>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Only ValidationID is forwarded; the list returned is whatever the model builds
                // for it.
                response = new SalesValidationModel().GetSaleValidationFor(ValidationID);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }

        /// <summary>
        /// This function used to Add Sales Validation
        /// </summary>
        /// <param name="_SV"></param>
        /// <returns></returns>
        public ClientResponse<string> AddSalesValidation(SalesValidationAddEntity _SV)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // The validation entity goes to the model as one object; this layer adds nothing
                // to it, such as the authenticated user.
                response = new SalesValidationModel().AddSalesValidation(_SV);

            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }

        /// <summary>
        /// This function used to Get Year list
        /// </summary>
        /// <returns></returns>
        public ClientResponse<System.Collections.Generic.List<int?>> GetYear()
        {
            // The first empty response is replaced straight away by the model result. Unlike the
            // other methods here, no request authentication happens before the model call.
            ClientResponse<System.Collections.Generic.List<int?>> response = new ClientResponse<System.Collections.Generic.List<int?>>();
            response = new SalesValidationModel().Year();
            return response;
        }

        /// <summary>
        /// This function used to Get Maximum Month
        /// </summary>
        /// <returns></returns>

        public ClientResponse<int?> GetMaxMonth(string DistributorID, string Login_ID, string Year)
        {
            // Here PinCode is resolved only after authentication succeeds, whereas
            // GetSaleValidationDetailsForDistributor looks it up first.
            string PinCode = string.Empty;
            ClientResponse<System.Collections.Generic.Dictionary<string, string>> userResponse = new ClientResponse<System.Collections.Generic.Dictionary<string, string>>();
            ClientResponse<int?> response = new ClientResponse<int?>();
            ClientResponse<UserEntity> authResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            if (authResponse != null && authResponse.ResponseCode == ResponseCode.Success)
            {
                userResponse = new AddRetailerModel().GetPinCodeByRetailer(Login_ID);
                System.Collections.Generic.Dictionary<string, string> dic = userResponse.Response;
                // As in the distributor lookup, the last pair's value wins, and an empty
                // dictionary leaves PinCode as string.Empty before Month is called.
                foreach (System.Collections.Generic.KeyValuePair<string, string> kv in dic)
                {
                    PinCode = kv.Value;
                }
                // Year stays a string and goes to Month with the distributor and pin code; the
                // resulting nullable month is returned whole.
                response = new SalesValidationModel().Month(DistributorID, PinCode, Year);
            }
            else
            {
                response.ResponseMessage = authResponse.ResponseMessage;
            }


            return response;
        }


        /// <summary>
        /// This function used to Cancel validation
        /// </summary>
        /// <returns></returns>
        public ClientResponse<int> CancelSalesValidtion(string LoginID, string DistributorID, string Year, string Month, string tcode)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<int> response = new ClientResponse<int>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Cancellation is keyed by login, distributor, year, month and tcode, all
                // forwarded as the given strings; the int result comes from the model.
                response = new SalesValidationModel().CancelValidation(LoginID, DistributorID, Year, Month, tcode);

            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }
            return response;
        }

    }
}
