/*
 * Greeting service operations: list the greetings for a user and send a greeting message. Both
 * authenticate the current WCF web request through Utility.AuthenticateUserdetail and create a
 * GreetingModel only on Success. Otherwise they return an empty response that carries just the
 * authentication message.
 */
using DataLayer.Models;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Greeting : IGreeting
    {
        /// <summary>
        /// User_Id is an int here, while some other operations in this service take long or string
        /// ids.
        /// </summary>
        public ClientResponse<GreetingList> GetGreetingList(int User_Id)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                GreetingModel _GM = new GreetingModel();
                return _GM.GetGreetingList(User_Id);
            }
            else
            {
                ClientResponse<GreetingList> _cr = new ClientResponse<GreetingList>();
                _cr.ResponseMessage = user.ResponseMessage;
                return _cr;
            }
           
        }

        /// <summary>
        /// The incoming SendGreetingMessage goes whole to GreetingModel.SendGreeting, and that
        /// method's ClientResponse&lt;string&gt; is returned unchanged.
        /// </summary>
        public ClientResponse<string> SendGreeting(SendGreetingMessage _GM)
        {
            var user = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            if (user != null && user.ResponseCode == ResponseCode.Success)
            {
                GreetingModel _sGM = new GreetingModel();
                return _sGM.SendGreeting(_GM);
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
