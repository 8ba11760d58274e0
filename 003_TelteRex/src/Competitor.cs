/*
 * Competitor service operations: read product data, add a batch of competitor entries, and list
 * competitor data for a retailer in a given context. Every operation reads the current WCF web
 * request and authenticates it through Utility.AuthenticateUserdetail before it creates a
 * CompetitorModel to do the work. A failed check returns an empty typed response whose
 * ResponseMessage comes from the authentication result. A new model is created on every call, so
 * the operations share no state.
 */
using System.Collections.Generic;
using System.Web;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using DataLayer.Models;
using TelteRex.Utilities;
using DataLayer.Utility;
using System.ServiceModel.Web;

namespace TelteRex
{
    public class Competitor : ICompetitor
    {

        public ClientResponse<List<ProductEntity>> GetCompetitorData()
        {
            var user = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                CompetitorModel _CM = new CompetitorModel();
                return _CM.GetCompetitorData();
            }
            else
            {
                ClientResponse<List<ProductEntity>> _cr = new ClientResponse<List<ProductEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }

        /// <summary>
        /// The whole list goes to the model in a single call, and the model's response is returned
        /// without changes.
        /// </summary>
        public ClientResponse<List<CompetitorAddEntity>> AddCompetitorData(List<CompetitorEntity> _CEList)
        {
            var user = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                CompetitorModel _CM = new CompetitorModel();
                return _CM.AddCompetitorData(_CEList);
            }
            else
            {
                ClientResponse<List<CompetitorAddEntity>> _cr = new ClientResponse<List<CompetitorAddEntity>>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }

        /// <summary>
        /// RetailerId and Context are forwarded to CompetitorModel.GetCompetitorDataList as raw
        /// strings, with no parsing here.
        /// </summary>
        public ClientResponse<CompetitorListEntity> GetCompetitorDataList(string RetailerId, string Context)
        {
            var user = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                CompetitorModel _CM = new CompetitorModel();
                return _CM.GetCompetitorDataList(RetailerId, Context);
            }
            else
            {
                ClientResponse<CompetitorListEntity> _cr = new ClientResponse<CompetitorListEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
            
        }

    }
}
