/*
 * Stores a retailer's tagged longitude and latitude through a stored procedure and reports the
 * outcome as a ClientResponse.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Data.Entity.Validation;
using System.Runtime.CompilerServices;

namespace DataLayer.Models
{
    public class UpdateRetailerLocation
    {
        public ClientResponse<string> updateTagLocationOfRetailer(TagLocationOfRetailer clsTagLocationOfRetailer)
        {

            ClientResponse<string> clsCR = new ClientResponse<string>();
            try
            {

                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {

                    // Arguments are positional, with longitude passed before latitude.
                    care_mobile.USP_UpdateRetailerLocation(clsTagLocationOfRetailer.RetailerId, clsTagLocationOfRetailer.Longitude, clsTagLocationOfRetailer.Latitude);
                }
                clsCR.IsStatus = true;
                clsCR.Response = "Success";
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Retailer location tagged succesfully";
                return clsCR;
            }
            catch (Exception ex)
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                // On failure the message holds the full exception text, including its type and
                // stack trace, rather than a fixed string.
                clsCR.ResponseMessage = ex.ToString();
                clsCR.Response = null;
                return clsCR;
            }

        }
    }
}
