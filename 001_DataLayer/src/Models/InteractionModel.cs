/*
 * Reads a user's interaction records from the database views and returns them in a ClientResponse
 * envelope instead of throwing. GetInteractionList counts the user's recent interactions and
 * fetches one page of them joined with retailer details. It then sorts that page into inbound and
 * outbound lists, split into phone and SMS-or-mail channels. GetInteractionDetails loads a single
 * interaction by id without retailer fields. Both methods open their own context per call and
 * share no state, and any exception becomes a failed response carrying the exception text.
 */
using RalteVio.Entities.ServiceEntities;
using log4net;
using RalteVio.Entities.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using Newtonsoft.Json;

namespace DataLayer.Models
{
    public class InteractionModel
    {

        /// <summary>
        /// Returns page _PageIndex (zero-based, ten rows per page) of the user's interactions newer
        /// than the first of the month five months back, plus a total count for paging.
        /// </summary>
        public ClientResponse<InteractionData> GetInteractionList(int User_Id, int _PageIndex)
        {
            ClientResponse<InteractionData> ret = new ClientResponse<InteractionData>();
            InteractionData InteractionData = new InteractionData();
            try
            {
                using (RC_MobileEntities dbcont = new RC_MobileEntities())
                {
                    // CommandTimeout is in seconds, so the count and page queries on the views get
                    // a very long allowance before timing out.
                    dbcont.Database.CommandTimeout = 10000;


                    int PageSize = 10;

                    DateTime CurrentDt = DateTime.Now;
                    // Truncate to the first of the month, then step back five months: on 20 August
                    // this gives 1 March, and the strict > below keeps only rows after midnight on
                    // that day.
                    CurrentDt = new DateTime(CurrentDt.Year, CurrentDt.Month, 1);
                    DateTime TillDate = CurrentDt.AddMonths(-5);

                    // The total is counted on the interaction view alone, with the same user and
                    // date filter but without the retailer join used for the page below.
                    InteractionData.TotalRecordCount = dbcont.VW_Interaction.AsNoTracking().
                        Where(q => (q.User_Id == User_Id) && (q.int_dt > TillDate)).Count();

                    // Inner join with the retailer view on bp_id, newest first; Skip and Take run
                    // in SQL, so page index 2 returns rows 21 to 30 of the ordered set.
                    var Data = dbcont.VW_Interaction.AsNoTracking().
                        Join(dbcont.VW_BP_RET, i => i.bp_id, r => r.bp_id, (i , r) => new { intract = i, ret = r }).
                        Where (q => (q.intract.User_Id == User_Id) && (q.intract.int_dt > TillDate)).
                        OrderByDescending(q => q.intract.int_dt).
                        Skip(_PageIndex * PageSize).Take(PageSize);

                    List<InteractionEntity> Entity = new List<InteractionEntity>();
                    // AsEnumerable moves the projection into memory so ToString and
                    // Convert.ToInt64 run in .NET rather than being translated to SQL; a null
                    // int_tat becomes 0.
                    Entity.AddRange(Data.AsEnumerable().Select(i => new InteractionEntity()
                    {
                        InteractionCat = i.intract.int_cat,
                        InteractionDesc = i.intract.int_desc,
                        InteractionDir = i.intract.Int_dir,
                        InteractionDT = i.intract.int_dt.ToString(),
                        InteractionId = i.intract.int_id.ToString(),
                        InteractionLoggedByRole = i.intract.int_logged_by_role,
                        InteractionLoggedChannel = i.intract.int_logged_channel,
                        InteractionPriority = i.intract.int_priority,
                        InteractionStatus = i.intract.int_status,
                        InteractionSubcat = i.intract.int_subcat,
                        InteractionTAT = i.intract.int_tat ?? 0,
                        RetailerId = i.intract.bp_id,

                        RetailerMobileNo = i.ret.bp_rmn,
                        RetailerAddress1 = i.ret.bp_add1,
                        RetailerAddress2 = i.ret.bp_add2,
                        RetailerName = i.ret.bp_name,
                        RetailerOwnerName = i.ret.bp_owner_name,

                        User_Id = Convert.ToInt64(i.intract.User_Id),
                    }).ToList());

                    InteractionList Inbound = new InteractionList();
                    InteractionList Outbound = new InteractionList();
                    Inbound.Phone = new List<InteractionEntity>();
                    Inbound.SMS = new List<InteractionEntity>();
                    Outbound.Phone = new List<InteractionEntity>();
                    Outbound.SMS = new List<InteractionEntity>();

                    // Each row is copied into a fresh entity before it is placed in a bucket.
                    foreach(var temp in Entity)
                    {
                        InteractionEntity temp1 = new InteractionEntity();
                        temp1.InteractionCat = temp.InteractionCat;
                        temp1.InteractionDesc = temp.InteractionDesc;
                        temp1.InteractionDir = temp.InteractionDir;
                        temp1.InteractionDT = temp.InteractionDT;
                        temp1.InteractionId = temp.InteractionId;
                        temp1.InteractionLoggedBy = temp.InteractionLoggedBy;
                        temp1.InteractionLoggedByRole = temp.InteractionLoggedByRole;
                        temp1.InteractionLoggedChannel = temp.InteractionLoggedChannel;
                        temp1.InteractionPriority = temp.InteractionPriority;
                        temp1.InteractionStatus = temp.InteractionStatus;
                        temp1.InteractionSubcat = temp.InteractionSubcat;
                        temp1.InteractionTAT = temp.InteractionTAT;
                        temp1.RetailerId = temp.RetailerId;

                        temp1.RetailerMobileNo = temp.RetailerMobileNo;
                        temp1.RetailerAddress1 = temp.RetailerAddress1;
                        temp1.RetailerAddress2 = temp.RetailerAddress2;
                        temp1.RetailerName = temp.RetailerName;
                        temp1.RetailerOwnerName = temp.RetailerOwnerName;

                        temp1.User_Id = temp.User_Id;


                        // Direction and channel are upper-cased and compared with the enum member
                        // names. A row with neither direction, or with a channel other than PHONE,
                        // SMS or MAIL, goes into no list even though it passed the filters. A null
                        // direction or channel throws and fails the whole call.
                        if (temp1.InteractionDir.ToUpper() == InteractionEnum.INBOUND.ToString())
                        {
                            if (temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.PHONE.ToString())
                            {
                                Inbound.Phone.Add(temp1);
                            }
                            else if((temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.SMS.ToString()) ||
                                (temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.MAIL.ToString()))
                            {
                                // Mail interactions share the SMS list with SMS ones.
                                Inbound.SMS.Add(temp1);
                            }
                        }

                        // Checked independently of the inbound branch, but since the two names
                        // differ a row can land in at most one direction.
                        if (temp1.InteractionDir.ToUpper() == InteractionEnum.OUTBOUND.ToString())
                        {
                            if (temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.PHONE.ToString())
                            {
                                Outbound.Phone.Add(temp1);
                            }
                            else if ((temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.SMS.ToString()) ||
                                (temp1.InteractionLoggedChannel.ToUpper() == InteractionEnum.MAIL.ToString()))
                            {
                                Outbound.SMS.Add(temp1);
                            }
                        }
                    }

                    InteractionData.Inbound = Inbound;
                    InteractionData.Outbound = Outbound;
                }

                // Reached only when the context block finished without an exception.
                ret.IsStatus = true;
                ret.Response = InteractionData;
                ret.ResponseCode = ResponseCode.Success;
                ret.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ret.IsStatus = false;
                ret.ResponseCode = ResponseCode.Fail;
                // The caller receives the full exception text, stack trace included, as the
                // message.
                ret.ResponseMessage = ex.ToString();
                ret.Response = null;
            }

            return ret;
        }

        /// <summary>
        /// Loads one interaction by id; the retailer fields stay unset because VW_BP_RET is not
        /// joined here.
        /// </summary>
        public ClientResponse<InteractionEntity> GetInteractionDetails(decimal InteractionID)
        {
            ClientResponse<InteractionEntity> ret = new ClientResponse<InteractionEntity>();
            InteractionEntity InteractionData = new InteractionEntity();
            try
            {
                using (RC_MobileEntities dbcont = new RC_MobileEntities())
                {
                    // FirstOrDefault yields null for an unknown id, so the mapping below throws
                    // and the caller gets a Fail response rather than an empty entity.
                    VW_Interaction Data = dbcont.VW_Interaction.FirstOrDefault(q => q.int_id == InteractionID);

                    InteractionData.InteractionCat = Data.int_cat;
                    InteractionData.InteractionDesc = Data.int_desc;
                    InteractionData.InteractionDir = Data.Int_dir;
                    InteractionData.InteractionDT = Data.int_dt.ToString();
                    InteractionData.InteractionId = Data.int_id.ToString();
                    InteractionData.InteractionLoggedByRole = Data.int_logged_by_role;
                    InteractionData.InteractionLoggedChannel = Data.int_logged_channel;
                    InteractionData.InteractionPriority = Data.int_priority;
                    InteractionData.InteractionStatus = Data.int_status;
                    InteractionData.InteractionSubcat = Data.int_subcat;
                    // A null int_tat is reported as 0, as in the list method.
                    InteractionData.InteractionTAT = !Data.int_tat.HasValue ? 0 : Data.int_tat.Value;
                    InteractionData.RetailerId = Data.bp_id;
                    InteractionData.User_Id = Convert.ToInt64(Data.User_Id);
                }

                ret.IsStatus = true;
                ret.Response = InteractionData;
                ret.ResponseCode = ResponseCode.Success;
                ret.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ret.IsStatus = false;
                ret.ResponseCode = ResponseCode.Fail;
                ret.ResponseMessage = ex.ToString();
                ret.Response = null;
            }

            return ret;
        }
    }
}
