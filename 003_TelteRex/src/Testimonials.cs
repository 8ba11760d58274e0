/*
 * Accepts retailer testimonials and retailer profile images as streamed uploads, each behind the
 * same authentication check. Once Utility.AuthenticateUserdetail reports Success, testimonials go
 * to TestimonialModel.Upload and profile images to RetailerModel.UploadRetailerImage. Otherwise
 * the empty response returns with the authentication message.
 */
using DataLayer.Models;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using System.IO;
using System.ServiceModel.Web;
using TelteRex.Utilities;

namespace TelteRex
{
    public class Testimonials : ITestimonials
    {
        // For Testimonial

        /// <summary>
        /// This Function is used to Add the Retailer Testimonial
        /// </summary>
        /// <param name="RetailerID"></param>
        /// <param name="Channel"></param>
        /// <param name="TestimonialDetails"></param>
        /// <param name="Image"></param>
        /// <returns></returns>
        public ClientResponse<string> AddTestimonial(string RetailerID, string Channel, string TestimonialDetails, Stream Image = null)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Image defaults to null, so a testimonial can arrive with text only; a null
                // stream is handed to Upload as is.
                response = new TestimonialModel().Upload(RetailerID, Channel, TestimonialDetails, Image);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }

        /// <summary>
        /// Stores a retailer's profile image under the same authentication rule as AddTestimonial.
        /// </summary>
        public ClientResponse<string> AddRetailerProfileImage(string RetailerID, string Channel, Stream Image)
        {
            ClientResponse<UserEntity> userResponse = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> response = new ClientResponse<string>();
            if (userResponse != null && userResponse.ResponseCode == ResponseCode.Success)
            {
                // Here Image has no default. The retailer id, channel and stream go unchanged to
                // RetailerModel rather than TestimonialModel.
                response = new RetailerModel().UploadRetailerImage(RetailerID, Channel, Image);
            }
            else
            {
                response.ResponseMessage = userResponse.ResponseMessage;
            }

            return response;
        }
    }
}
