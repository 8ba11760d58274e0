/*
 * Exposes two quantity-calculator service operations that first authenticate the incoming web
 * request and then pass the retailer and product identifiers to a data-layer model. On success the
 * model's ClientResponse is returned unchanged. Otherwise a new response is built here that
 * carries only the authentication message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Calculator : ICalculator
    {
        public ClientResponse<QuantityCalculatorEntity> GetQuantityCalculatorDetails(string RetailerID)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            // Only a result whose ResponseCode is Success leads to the model call; any other code
            // falls through to the else branch.
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                QuantityCalculatorModel _QCM = new QuantityCalculatorModel();
                return _QCM.GetQuantityCalculatorDetails(RetailerID);
            }
            else
            {
                // The response payload stays unset here, so the caller learns the reason only from
                // ResponseMessage.
                ClientResponse<QuantityCalculatorEntity> _cr = new ClientResponse<QuantityCalculatorEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
        }

        public ClientResponse<CalculatedQuantityEntity> GetCalculatedQuantityDetails(string RetailerID, string ProductCode)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                CalculatedQuantityModel _QCM = new CalculatedQuantityModel();
                // Both identifiers are passed on as strings without checks; any validation of them
                // is up to CalculatedQuantityModel.
                return _QCM.GetCalculatedQuantityDetails(RetailerID, ProductCode);
            }
            else
            {
                ClientResponse<CalculatedQuantityEntity> _cr = new ClientResponse<CalculatedQuantityEntity>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
        }
    }
}
