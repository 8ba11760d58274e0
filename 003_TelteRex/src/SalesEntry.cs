/*
 * Exposes sales-entry operations: product lists for a retailer and date, retailers by distributor
 * and territory, the stored entries, adding entries, and the options that an entry can be for.
 * Every method follows the same order. It authenticates the current WCF request with
 * Utility.AuthenticateUserdetail, then, only when the code is Success, creates a fresh
 * SalesEntryModel and returns its response whole. A failed check returns the empty response with
 * just the authentication message copied in. No state is kept between calls, since each call
 * builds its own model.
 */
using log4net;
using log4net.Config;
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.ServiceModel.Web;
using TelteRex.Utilities;
using System.Collections.Generic;

namespace TelteRex
{
    public class SalesEntry : ISalesEntry
    {
        /// <summary>
        /// This function used to get RalteVio product List
        /// </summary>
        /// <param name="RetailerID"></param>
        /// <param name="EntryDate"></param>
        /// <param name="DIS_CODE"></param>
        /// <returns></returns>
        public ClientResponse<List<SalesEntryProductList>> GetRaltevioProductList(string RetailerID, string EntryDate, string DIS_CODE)
        {
            // Inside the guard the pre-built response is discarded and replaced by the model's
            // object, so it only matters on the failure path.
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<SalesEntryProductList>> response = new ClientResponse<List<SalesEntryProductList>>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // EntryDate stays a string here; this layer does no date parsing and forwards all
                // three values unchanged.
                response = new SalesEntryModel().GetRaltevioProductList(RetailerID, EntryDate, DIS_CODE);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }

        /// <summary>
        /// This function used to get Retailer Details based on Distributor and Territory
        /// </summary>
        /// <param name="DistributorID"></param>
        /// <param name="territoryCode"></param>
        /// <returns></returns>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetails(string DistributorID, string territoryCode)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerEntity>> response = new ClientResponse<List<RetailerEntity>>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // DistributorID and territoryCode are forwarded as given, with no check at this
                // layer for empty values.
                response = new SalesEntryModel().GetRetailerDetails(DistributorID, territoryCode);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }

        /// <summary>
        /// This function used to get Sales entry list
        /// </summary>
        /// <param name="RetailerID"></param>
        /// <param name="EntryDate"></param>
        /// <param name="DIS_CODE"></param>
        /// <returns></returns>
        public ClientResponse<SalesEntryEntity> GetSalesEntryList(string RetailerID, string EntryDate, string DIS_CODE)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<SalesEntryEntity> response = new ClientResponse<SalesEntryEntity>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Unlike the product list, this returns a single SalesEntryEntity rather than a
                // list, built from the same three inputs.
                response = new SalesEntryModel().GetSalesEntryList(RetailerID, EntryDate, DIS_CODE);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }
        /// <summary>
        /// This function used to Add Sales entry
        /// </summary>
        /// <param name="SEL"></param>
        /// <returns></returns>
        public ClientResponse<string> AddSalesEntry(List<SalesEntryDetailEntity> SEL)
        {
            // A failed authentication stops the add before any model is created, so nothing is
            // written on that path.
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // The whole SEL list goes to the model in one call, so writing the entries is left
                // entirely to SalesEntryModel.AddSalesEntry. Nothing here checks the list for null
                // or emptiness.
                response = new SalesEntryModel().AddSalesEntry(SEL);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }

        /// <summary>
        /// This function used to Get Sales entry For List
        /// </summary>
        /// <returns></returns>
        public ClientResponse<List<SalesEntryFor>> GetSalesEntryFor()
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<SalesEntryFor>> response = new ClientResponse<List<SalesEntryFor>>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // No arguments are passed; the model builds the list without any caller input from
                // this method.
                response = new SalesEntryModel().GetSalesEntryFor();
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }

       
    }
}
