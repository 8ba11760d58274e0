/*
 * Records a retailer visit commentary. It first converts the visit's date strings to nullable
 * DateTimes, then passes them with the other fields to an insert stored procedure. The procedure
 * returns two output values, which are combined into a single string response. The context is
 * opened and disposed within the call. A bad date string and a database error both end in a
 * Failure response holding the exception text.
 */
using System;
using System.Web;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System.Data.Entity.Core.Objects;

namespace DataLayer.Models
{
   public class RcCommentary
    {

        public ClientResponse<string> RcCommentaryInsert(RccommentaryEntity _RC)
        {
            ClientResponse<string> _clientResponse = new ClientResponse<string>();
            try
            {
                // Null or empty date strings stay null, so the procedure receives null for them. A
                // non-empty string that Convert.ToDateTime cannot parse under the current culture
                // throws before the database is touched.
                DateTime? planDate = null;
                DateTime? actualdt = null;
                DateTime? confDate = null;

                if (!String.IsNullOrEmpty(_RC.VisitPlanDt))
                    planDate = Convert.ToDateTime(_RC.VisitPlanDt);

                if (!String.IsNullOrEmpty(_RC.VisitActulDateTime))
                    actualdt = Convert.ToDateTime(_RC.VisitActulDateTime);
                
                if (!String.IsNullOrEmpty(_RC.CollateralConfirmationDate))
                    confDate = Convert.ToDateTime(_RC.CollateralConfirmationDate);

                // Both output parameters start as "0". Their values are read only after the
                // procedure call and after the context is disposed.
                ObjectParameter result1 = new ObjectParameter("visitID", "0");
                ObjectParameter result2 = new ObjectParameter("visitID2", "0");

                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    _RCEntities.USP_InsertRCCommentary(_RC.Retailer_ID, _RC.Longitude, _RC.Latitude, _RC.User_ID, _RC.VisitRatingRaltevio, _RC.VisitRatingRaltevioMkt, _RC.OrderValue,
                         planDate, actualdt, _RC.VisitStatus, _RC.ChannelofConfirmation, confDate, _RC.CollateralType, _RC.CollateralStatus, _RC.CollateralURL, _RC.CollateralDetails,
                        _RC.GiftCataLog, _RC.PaybackCard,result1, result2);
                }
                string final = Convert.ToString(result1.Value);
                // A second value still equal to "0" is left out, so the response is just the first
                // value, for example "15". Otherwise both values are joined by a comma, for
                // example "15,16".
                if (Convert.ToString(result2.Value) != "0")
                {
                    final = final +"," + Convert.ToString(result2.Value);
                }

                _clientResponse.IsStatus = true;
                _clientResponse.Response = final;
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.IsStatus = false;
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.ToString();
                _clientResponse.Response = null;
            }

            return _clientResponse;
        }
    }
}
