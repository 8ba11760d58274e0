/*
 * Serves greeting reminders for a user's retailers and sends a greeting by SMS. GetGreetingList
 * reads the user's greeting rows ordered by month and day, looks up each retailer's latest profile
 * image, and files each greeting into today, tomorrow and this-week lists by comparing month, day
 * and week number with the current date while ignoring the year. SendGreeting finds the retailer's
 * mobile number and calls an HTTP SMS endpoint whose base address comes from the ROOTSUrl app
 * setting. Each call opens its own context and reports results or caught exceptions through
 * ClientResponse.
 */
#region Namespace
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
#endregion

namespace DataLayer.Models
{
    public class GreetingModel
    {
        /// <summary>
        /// One greeting can land in more than one list. A greeting dated tomorrow that also falls
        /// in the current week appears in both TomorrowGreeting and WeekGreeting.
        /// </summary>
        public ClientResponse<GreetingList> GetGreetingList(int User_Id)
        {
            ClientResponse<GreetingList> response = new ClientResponse<GreetingList>();
            GreetingList _greetingList = new GreetingList();
            _greetingList.TodayGreeting = new List<GreetingEntity>();
            _greetingList.TomorrowGreeting = new List<GreetingEntity>();
            _greetingList.WeekGreeting = new List<GreetingEntity>();
            try
            {
                using (RC_MobileEntities _dbContext = new RC_MobileEntities())
                {
                    // Ordering by month and then day ignores the year, so anniversaries from any
                    // year come out in calendar order. gr_date.Value requires every row to have a
                    // date.
                    var greetings = _dbContext.VW_Greetings.Where(q => q.User_id == User_Id).OrderBy(q => q.gr_date.Value.Month).ThenBy(q => q.gr_date.Value.Day);
                    // This is today's week number under the first-full-week rule with weeks
                    // starting on Sunday. Under this rule, days before the first full week belong
                    // to the last week of the previous year.
                    int week = CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(DateTime.Now, CalendarWeekRule.FirstFullWeek, DayOfWeek.Sunday);
                    foreach (var item in greetings)
                    {
                        GreetingEntity _greeting = new GreetingEntity();
                        _greeting.GreetingDate = item.gr_date.Value.ToString();
                        _greeting.GreetingEvent = item.gr_event;
                        _greeting.GreetingMsg = item.gr_default_msg;
                        _greeting.RetailerId = item.bp_id;
                        _greeting.User_Id = item.User_id.ToString();

                        _greeting.FirmName = item.FirmName;
                        _greeting.Address = item.Address;
                        _greeting.MobileNumber = item.MobileNumber;
                        _greeting.RetailerName = item.RetailerName;

                        // Takes the newest RETAILERPROFILE collateral URL by CreatedOn, or an
                        // empty string when there is none. The same query runs once for the null
                        // test and again for the value.
                        _greeting.ImageURl = _dbContext.VW_bp_collaterals_ProfileImage.Where(q => q.bp_id == item.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE")
                            .OrderByDescending(i => i.CreatedOn).Select(q => q.coll_url).FirstOrDefault() != null ? _dbContext.VW_bp_collaterals_ProfileImage.Where(q => q.bp_id == item.bp_id && q.coll_type.ToUpper() == "RETAILERPROFILE")
                            .OrderByDescending(i => i.CreatedOn).Select(q => q.coll_url).FirstOrDefault() : "";

                        // Only month and day are compared, so a date from any earlier year counts
                        // as today.
                        if (item.gr_date.Value.Month == DateTime.Now.Month && item.gr_date.Value.Day == DateTime.Now.Day)
                        {
                            _greetingList.TodayGreeting.Add(_greeting);
                        }

                        // AddDays(1) carries over into the next month and year, so at a month end
                        // both the month and the day of tomorrow change.
                        if (item.gr_date.Value.Month == DateTime.Now.AddDays(1).Month && item.gr_date.Value.Day == DateTime.Now.AddDays(1).Day)
                        {
                            _greetingList.TomorrowGreeting.Add(_greeting);
                        }

                        // The greeting date is moved into the current year before its week number
                        // is taken, so a date three years back is compared as if it fell this
                        // year. A 29 February date moved into a non-leap year becomes 28 February
                        // under AddYears.
                        if (CultureInfo.CurrentCulture.Calendar.GetWeekOfYear(item.gr_date.Value.AddYears(DateTime.Now.Year - item.gr_date.Value.Year), CalendarWeekRule.FirstFullWeek, DayOfWeek.Sunday) == week)
                        {
                            _greetingList.WeekGreeting.Add(_greeting);
                        }
                    }
                }
                response.IsStatus = true;
                response.Response = _greetingList;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.CatchBlock;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// Looks up the retailer by RetailerID and, when one is found, sends the message with a GET
        /// request. Success is reported once any HTTP response comes back, because GetResponse
        /// throws on error statuses and the catch turns that into CatchBlock. When no retailer
        /// matches, IsStatus stays true but the code is ErrorInSendingSMS.
        /// </summary>
        public ClientResponse<string> SendGreeting(SendGreetingMessage _GM)
        {
            ClientResponse<string> response = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities _dbContext = new RC_MobileEntities())
                {
                    /*Send SMS code*/
                    var retailer = _dbContext.VW_BP_RET.FirstOrDefault(q => q.bp_id == _GM.RetailerID);
                    if (retailer != null)
                    {
                        string mobile = retailer.bp_rmn;
                        // The message is escaped with Uri.EscapeDataString, with null becoming an
                        // empty string, while the mobile number is appended exactly as stored.
                        string TxtMsg = ConfigurationManager.AppSettings["ROOTSUrl"].ToString() + "API/API.asmx/Push_SMS?API_UID=YOUR_API_UID&API_PWD=YOUR_API_PASSWORD&MobileNo=" + mobile + "&SMS_Text=" + Uri.EscapeDataString(_GM.Message ?? string.Empty) + "&User_ID=123";
                        HttpWebRequest myRequest = (HttpWebRequest)WebRequest.Create(TxtMsg);
                        HttpWebResponse myResponse = (HttpWebResponse)myRequest.GetResponse();
                        // Closing the response releases the connection. The response body is never
                        // read.
                        myResponse.Close();
                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Greeting message has been send.";
                        response.Response = null;
                    }
                    else
                    {
                        response.IsStatus = true;
                        response.ResponseCode = ResponseCode.ErrorInSendingSMS;
                        response.ResponseMessage = "Error in sending greeting message.";
                        response.Response = null;
                    }

                }
            }
            catch (Exception ex)
            {
                // The exception is not kept, so the caller sees only the CatchBlock name.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.CatchBlock;
                response.ResponseMessage = ResponseCode.CatchBlock.ToString();
                response.Response = null;
            }
            return response;
        }
    }
}
