/*
 * Defines the greeting contract: a GET lists greetings for an integer user id, and a POST sends
 * one greeting message given as a bare JSON body and returns a string.
 */
using RalteVio.Entities.ServiceEntities;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IGreeting
    {
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetGreetingList/?User_Id={User_Id}")]
        ClientResponse<GreetingList> GetGreetingList(int User_Id);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "SendGreeting/")]
        ClientResponse<string> SendGreeting(SendGreetingMessage _GM);
    }
}
