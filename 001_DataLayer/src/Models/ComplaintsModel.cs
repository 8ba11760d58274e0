/*
 * Reads complaint data from the mobile database views and sends an email when a user raises a new
 * complaint. The listing method joins complaint headers to retailer records for one user over
 * roughly the last five months. It fetches one page of ten rows and sorts them into self-logged
 * and retailer-logged groups, each split into pending and closed. The detail method loads the
 * response history of one complaint and works out elapsed days and a ratio against its turnaround
 * value. Every method opens and disposes its own RC_MobileEntities context and turns any exception
 * into an error ClientResponse carrying the exception text instead of throwing.
 */
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace DataLayer.Models
{
    /// <summary>
    /// Holds no fields, so its methods share no state and can be called in any order.
    /// </summary>
    public class ComplaintsModel
    {
        /// <summary>
        /// _PageIndex is zero-based. TotalRecordCount covers every matching row, while MyComplaints
        /// and RetailerComplaints hold only the rows of the requested page.
        /// </summary>
        public ClientResponse<ComplaintsEntity> GetComplaintList(int User_Id, int _PageIndex)
        {
            ClientResponse<ComplaintsEntity> clientResponse = new ClientResponse<ComplaintsEntity>();
            ComplaintsEntity complaintsEntity = new ComplaintsEntity();
            try
            {
                using (RC_MobileEntities rC_MobileEntities = new RC_MobileEntities())
                {
                    // Page size, used for both Skip and Take. For example, _PageIndex 2 skips 20
                    // rows and returns rows 21 to 30.
                    int num = 10;

                    DateTime currentDate = DateTime.Now;
                    int year = currentDate.Year;
                    DateTime firstDay = currentDate;
                    // Built from year and month with day 1, so the time part is midnight.
                    // previousDate is then day 1 of the month five months earlier: from any day in
                    // July it is 1 February. The strict ">" below leaves out a complaint stamped
                    // exactly at that midnight.
                    firstDay = new DateTime(year, currentDate.Month, 1);
                    DateTime previousDate = firstDay.AddMonths(-5);

                    // Timeout in seconds for each command on this context, so it covers both the
                    // count and the page query.
                    rC_MobileEntities.Database.CommandTimeout = 300;
                    // Uses the same inner join and filter as the page query but has no Skip or
                    // Take, so it counts the whole window. A complaint whose bp_id has no row in
                    // VW_BP_RET is neither counted nor listed.
                    complaintsEntity.TotalRecordCount = rC_MobileEntities.VW_Complaints_hdr.AsNoTracking().Join
                               (rC_MobileEntities.VW_BP_RET,
                               intract => intract.bp_id,
                               ret => ret.bp_id,
                               (i, r) => new { i, r }).Where(q => q.i.User_Id == User_Id && q.i.cmplnt_dt > previousDate).Count();

                    // Deferred query that runs when enumerated below. It is sorted newest first
                    // before Skip and Take, so page 0 holds the ten latest complaints.
                    var vW_Complaints = rC_MobileEntities.VW_Complaints_hdr.AsNoTracking().Join
                               (rC_MobileEntities.VW_BP_RET,
                               intract => intract.bp_id,
                               ret => ret.bp_id,
                               (i, r) => new { i, r }).Where(q => q.i.User_Id == User_Id && q.i.cmplnt_dt > previousDate).OrderByDescending(q => q.i.cmplnt_dt).Skip(_PageIndex * num).Take(num);

                    List<ComplaintEntity> data = new List<ComplaintEntity>();
                    CompliantEntityList CompliantMy = new CompliantEntityList();
                    CompliantEntityList CompliantRetailer = new CompliantEntityList();
                    CompliantMy.Closed = new List<ComplaintEntity>();
                    CompliantMy.Pending = new List<ComplaintEntity>();
                    CompliantRetailer.Closed = new List<ComplaintEntity>();
                    CompliantRetailer.Pending = new List<ComplaintEntity>();
                    // AsEnumerable moves the projection into memory, so Convert.ToInt64 and the
                    // date ToString run in .NET rather than being translated to SQL. A null
                    // cmplnt_tat becomes 0.
                    data.AddRange(vW_Complaints.AsEnumerable().Select(c => new ComplaintEntity
                    {
                        ComplaintCategory = c.i.cmplnt_cat,
                        ComplaintDesc = c.i.cmplnt_desc,
                        ComplaintId = c.i.cmplnt_id,
                        ComplaintLoggedByRole = c.i.cmplnt_logged_by_role,
                        Complaintpriority = c.i.cmplnt_priority,
                        ComplaintStatus = c.i.cmplnt_status,
                        ComplaintSubCategory = c.i.cmplnt_subcat,
                        ComplaintTAT = c.i.cmplnt_tat ?? 0,
                        RetailerId = c.i.bp_id,
                        RetailerMobileNo = c.r.bp_rmn,
                        RetailerAddress1 = c.r.bp_add1,
                        RetailerAddress2 = c.r.bp_add2,
                        RetailerName = c.r.bp_name,
                        RetailerOwnerName = c.r.bp_owner_name,
                        User_Id = Convert.ToInt64(c.i.User_Id),
                        ComplaintDate = c.i.cmplnt_dt.ToString()
                    }).ToList());

                    // Copies each row into a new entity and files it by logging role and status. A
                    // row whose role is not PSE, RETAILER or SELF, or whose status matches none of
                    // the listed values, lands in no group but is still part of TotalRecordCount.
                    foreach (ComplaintEntity dataItem in data)
                    {
                        ComplaintEntity complaintEntity = new ComplaintEntity();
                        complaintEntity.ComplaintCategory = dataItem.ComplaintCategory;
                        complaintEntity.ComplaintDate = dataItem.ComplaintDate;
                        complaintEntity.ComplaintDesc = dataItem.ComplaintDesc;
                        complaintEntity.ComplaintId = dataItem.ComplaintId;
                        complaintEntity.ComplaintLoggedByRole = dataItem.ComplaintLoggedByRole;
                        complaintEntity.Complaintpriority = dataItem.Complaintpriority;
                        complaintEntity.ComplaintStatus = dataItem.ComplaintStatus;
                        complaintEntity.ComplaintSubCategory = dataItem.ComplaintSubCategory;
                        complaintEntity.ComplaintTAT = dataItem.ComplaintTAT;
                        complaintEntity.RetailerId = dataItem.RetailerId;
                        complaintEntity.User_Id = dataItem.User_Id;
                        complaintEntity.RetailerMobileNo = dataItem.RetailerMobileNo;
                        complaintEntity.RetailerAddress1 = dataItem.RetailerAddress1;
                        complaintEntity.RetailerAddress2 = dataItem.RetailerAddress2;
                        complaintEntity.RetailerName = dataItem.RetailerName;
                        complaintEntity.RetailerOwnerName = dataItem.RetailerOwnerName;
                        // The role is compared exactly, with no case change. Both PSE and RETAILER
                        // go to the retailer group.
                        if (dataItem.ComplaintLoggedByRole == ComplaintEnum.PSE.ToString() || dataItem.ComplaintLoggedByRole == ComplaintEnum.RETAILER.ToString())
                        {
                            // The status is upper-cased before comparing with the enum names, so
                            // "Resolved" becomes "RESOLVED" and is filed as closed. A null status
                            // makes ToUpper throw, and the catch turns the whole call into an
                            // error response.
                            if (complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.OPEN.ToString())
                            {
                                CompliantRetailer.Pending.Add(complaintEntity);
                            }
                            else if (complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.CLOSE.ToString() || complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.RESOLVED.ToString() || complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.REJECTED.ToString())
                            {
                                CompliantRetailer.Closed.Add(complaintEntity);
                            }
                        }
                        else if (dataItem.ComplaintLoggedByRole == ComplaintEnum.SELF.ToString())
                        {
                            if (complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.OPEN.ToString())
                            {
                                CompliantMy.Pending.Add(complaintEntity);
                            }
                            else if (complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.CLOSE.ToString() || complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.RESOLVED.ToString() || complaintEntity.ComplaintStatus.ToUpper() == ComplaintEnum.REJECTED.ToString())
                            {
                                CompliantMy.Closed.Add(complaintEntity);
                            }
                        }
                    }

                    // Both groups are assigned even when no rows matched, so on success their four
                    // lists are empty rather than null.
                    complaintsEntity.MyComplaints = CompliantMy;
                    complaintsEntity.RetailerComplaints = CompliantRetailer;
                }
                clientResponse.IsStatus = true;
                clientResponse.Response = complaintsEntity;
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                // On failure the caller gets no data, and ResponseMessage holds the full exception
                // text, including the stack trace.
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Error;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }

            return clientResponse;
        }

        /// <summary>
        /// Reads the response rows and the header for one complaint id. If no header exists,
        /// FirstOrDefault returns null and the header fields read below throw, which yields an
        /// error response.
        /// </summary>
        public ClientResponse<ComplaintDetailListEntity> GetComplaintDetails(string CompliantID)
        {
            ClientResponse<ComplaintDetailListEntity> clientResponse = new ClientResponse<ComplaintDetailListEntity>();
            ComplaintDetailListEntity complaintDetailListEntity = new ComplaintDetailListEntity();
            List<ComplaintDetailEntity> complaintDetailEntity = new List<ComplaintDetailEntity>();
            try
            {
                using (RC_MobileEntities rC_MobileEntities = new RC_MobileEntities())
                {

                    // No ordering is applied, so response rows come back in whatever order the
                    // database returns them.
                    var vW_Complaints_dtl = rC_MobileEntities.VW_Complaints_dtl.Where(q => q.cmplnt_id == CompliantID);

                    var vW_Complaints = rC_MobileEntities.VW_Complaints_hdr.FirstOrDefault(q => q.cmplnt_id == CompliantID);

                    complaintDetailEntity.AddRange(vW_Complaints_dtl.AsEnumerable().Select(c => new ComplaintDetailEntity
                    {
                        ComplaintResponseBy = c.cmplnt_response_by,
                        ComplaintResponseDT = c.cmplnt_response_dt.ToString(),
                        ComplaintResponseDtls = c.cmplnt_response_dtls
                    }).ToList());

                    complaintDetailListEntity.ComplaintResponseDetials = new List<ComplaintDetailEntity>();
                    complaintDetailListEntity.ComplaintResponseDetials = complaintDetailEntity;

                    complaintDetailListEntity.ComplaintID = vW_Complaints.cmplnt_id;
                    complaintDetailListEntity.ComplaintTAT = vW_Complaints.cmplnt_tat.HasValue ? vW_Complaints.cmplnt_tat.Value : 0;
                    complaintDetailListEntity.RetailerId = vW_Complaints.bp_id;
                    complaintDetailListEntity.ComplaintDate = vW_Complaints.cmplnt_dt.ToString();
                    // Fractional days from the complaint date up to the current local time; for
                    // example, 36 hours gives 1.5.
                    double totalDays = (Convert.ToDateTime(DateTime.Now) - Convert.ToDateTime(vW_Complaints.cmplnt_dt)).TotalDays;
                    // The ToString of an int is never empty, so this branch depends only on TAT
                    // being non-zero. With TAT 0 or null, Bar stays unset and only ComplaintDays
                    // is filled.
                    if (!string.IsNullOrEmpty(complaintDetailListEntity.ComplaintTAT.ToString()) && complaintDetailListEntity.ComplaintTAT != 0)
                    {
                        // This status match is exact and case-sensitive, unlike the upper-cased
                        // checks in the list method. For "Closed", elapsed time is measured to
                        // Cmplnt_res_dt instead of now. If that date is null, .Value throws and an
                        // error response results.
                        if (vW_Complaints.cmplnt_status == "Closed")
                        {
                            totalDays = (Convert.ToDateTime(vW_Complaints.Cmplnt_res_dt.Value) - Convert.ToDateTime(vW_Complaints.cmplnt_dt)).TotalDays;
                        }
                        // Bar is elapsed days divided by TAT: 6 days with TAT 4 gives "1.5". A
                        // value above 1 means the elapsed days exceed the TAT value. Inside this
                        // branch TAT is non-zero, so the fallback divisor of 1 is never chosen.
                        complaintDetailListEntity.Bar = Convert.ToString(totalDays / ((complaintDetailListEntity.ComplaintTAT != 0) ? complaintDetailListEntity.ComplaintTAT : 1));
                    }
                    // Always set. It is the time to resolution only for a "Closed" complaint with
                    // non-zero TAT; in every other case, closed ones included, it is the time up
                    // to now.
                    complaintDetailListEntity.ComplaintDays = Convert.ToString(totalDays);
                }
                clientResponse.IsStatus = true;
                clientResponse.Response = complaintDetailListEntity;
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Error;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }

        /// <summary>
        /// Makes no database write; it only looks up the user and retailer and emails the complaint
        /// text to a fixed help-desk address.
        /// </summary>
        public ClientResponse<string> AddCompliant(string RetailerID, long UserID, string Message)
        {
            ClientResponse<string> clientResponse = new ClientResponse<string>();
            try
            {
                // SMTP settings are read from app settings on every call.
                string smtpHost = System.Configuration.ConfigurationManager.AppSettings["SmtpHost"];
                string userName = System.Configuration.ConfigurationManager.AppSettings["SmtpUserName"];
                string password = System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"];
                string port = System.Configuration.ConfigurationManager.AppSettings["SmtpPort"];
                bool IsssLEnabled = false;
                // Fixed recipient. The sender and reply-to are the logged-in employee's own email
                // address.
                string fromEmailId = "admin@helpdesk.example";
                string fromname = string.Empty;
                string Subject = string.Empty;

                using (RC_MobileEntities rC_MobileEntities = new RC_MobileEntities())
                {
                    // If no login row or no retailer row matches, the property reads below throw
                    // and the call returns an error response without sending.
                    var login = rC_MobileEntities.VW_Login_Master.FirstOrDefault(q => q.user_id == UserID);
                    fromname = login.emp_emailid;
                    var bp = rC_MobileEntities.VW_BP_RET.FirstOrDefault(q => q.bp_id == RetailerID);
                    // The date uses the server's local time in day/month/year form.
                    Subject = " Complaint logged by " + login.emp_name + " for Retailer " + bp.bp_name + " dated " + System.DateTime.Now.ToString("dd/MM/yyyy");
                    MailMessage mailMessage = new MailMessage();
                    SmtpClient smtpClient = new SmtpClient(smtpHost);
                    mailMessage.From = new MailAddress(fromname, fromname);
                    mailMessage.To.Add(fromEmailId);
                    mailMessage.ReplyToList.Add(new MailAddress(fromname));
                    mailMessage.Subject = Subject;
                    mailMessage.IsBodyHtml = true;
                    System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
                    // The body is HTML, so user text and database values are HTML-encoded to show
                    // as text. The literal break and bold tags stay as markup.
                    stringBuilder.AppendLine(WebUtility.HtmlEncode(Message));
                    stringBuilder.AppendLine("</br></br>Retailer Id    :  " + WebUtility.HtmlEncode(RetailerID));
                    stringBuilder.AppendLine("</br>Retailer Name       : " + WebUtility.HtmlEncode(bp.bp_name));
                    stringBuilder.AppendLine("</br>");
                    stringBuilder.AppendLine("</br>");
                    stringBuilder.AppendLine("</br><b>Please log and resolve the same asap.</b></br>");
                    stringBuilder.AppendLine("</br><b>Regards</b></br>");
                    stringBuilder.AppendLine(WebUtility.HtmlEncode(login.emp_name));
                    mailMessage.Body = Convert.ToString(stringBuilder);
                    // A non-numeric port throws here, after the message is built but before
                    // anything is sent.
                    smtpClient.Port = Convert.ToInt32(port);
                    smtpClient.Credentials = new NetworkCredential(userName, password);
                    // SSL is switched off through the flag set above.
                    smtpClient.EnableSsl = IsssLEnabled;
                    // Sends synchronously. Any SMTP failure is caught below and reported as an
                    // error.
                    smtpClient.Send(mailMessage);
                }
                // Success here means only that Send returned without throwing.
                clientResponse.IsStatus = true;
                clientResponse.Response = "Mail Send Sucessfully.";
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Error;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
    }
}
