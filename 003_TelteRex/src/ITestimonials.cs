/*
 * Declares a WCF REST contract for retailer testimonials and profile images, as JSON POST
 * operations returning ClientResponse<string>.
 */
using RalteVio.Entities.ServiceEntities;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface ITestimonials
    {
        #region POST Method

        /// <summary>
        /// Testimonial text is bound from the query string, not the body; only Image, defaulting to
        /// null, carries the uploaded stream.
        /// </summary>
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddTestimonial/?RetailerID={RetailerID}&Channel={Channel}&TestimonialDetails={TestimonialDetails}", Method = "POST")]
        ClientResponse<string> AddTestimonial(string RetailerID, string Channel, string TestimonialDetails, Stream Image = null);

        /// <summary>
        /// Uses the same query binding as AddTestimonial, but the image stream has no default here.
        /// </summary>
        [OperationContract]
        [WebInvoke(RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddRetailerProfileImage/?RetailerID={RetailerID}&Channel={Channel}", Method = "POST")]
        ClientResponse<string> AddRetailerProfileImage(string RetailerID, string Channel, Stream Image);        
        #endregion
    }
}
