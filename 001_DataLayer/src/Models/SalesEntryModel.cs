/*
 * Reads and saves retailer sales entries through an Entity Framework context, calling stored
 * procedures and views. It can list products with quantities, retailers under a distributor, saved
 * sales lines, and the allowed entry options. Each method opens its own RC_MobileEntities context
 * in a using block and maps the rows into service entities. Results come back in a ClientResponse,
 * and any exception is caught and returned as ResponseCode.Invalid with the exception text.
 * AddSalesEntry first asks USP_GetDistributorSalesData for a status flag, and it writes rows only
 * when that flag is "EXISTS". The methods share no state apart from the static logger.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using Newtonsoft.Json;
using log4net;
using System.Reflection;

namespace DataLayer.Models
{
    public class SalesEntryModel
    {
        /// <summary>
        /// Only AddSalesEntry writes to this logger, logging its whole response as JSON.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Passes the three strings unchanged to USP_SALESSEARCH_SIOAPPFORPRODUCT and turns each
        /// returned row into one SalesEntryProductList. When the procedure returns no rows, the
        /// result is still Success with an empty list, not null.
        /// </summary>
        public ClientResponse<List<SalesEntryProductList>> GetRaltevioProductList(string RetailerID, string EntryDate, string DIS_CODE)
        {
            ClientResponse<List<SalesEntryProductList>> clientResponse = new ClientResponse<List<SalesEntryProductList>>();
            List<SalesEntryProductList> lstSalesEntryProductList = new List<SalesEntryProductList>();
            try
            {
                using (var context = new RC_MobileEntities())
                {
                    // ToList runs the procedure and buffers every row while the context is still
                    // open, before the using block disposes it.
                    var lstProducts = (context.USP_SALESSEARCH_SIOAPPFORPRODUCT(RetailerID, EntryDate, DIS_CODE)).ToList();
                    if (lstProducts != null && lstProducts.Count() > 0)
                    {

                        foreach (var item in lstProducts)
                        {
                            SalesEntryProductList list = new SalesEntryProductList();
                            // The product id becomes a string. The quantities go through
                            // Convert.ToDecimal, which turns a null into 0.
                            list.prod_id = item.ProductId.ToString();
                            list.prod_name = item.Product;
                            list.UOM = item.UOM;
                            list.ScanQty = Convert.ToDecimal(item.ScanQty);
                            list.TotalQty = Convert.ToDecimal(item.TotalQty);
                            lstSalesEntryProductList.Add(list);
                        }
                    }
                }
                // These are set after the using block, so an empty result also reports IsStatus
                // true and Success.
                clientResponse.IsStatus = true;
                clientResponse.Response = lstSalesEntryProductList;
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";

            }
            catch (Exception e)
            {
                // On any failure Response is null and ResponseMessage holds e.ToString(), which
                // includes the stack trace.
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Invalid;
                clientResponse.ResponseMessage = e.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }

        /// <summary>
        /// Runs in two steps. It first collects the bp_id values mapped under DistributorID (and
        /// under territoryCode when one is given), then loads the VW_BP_RET rows whose bp_id is in
        /// that set.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetails(string DistributorID, string territoryCode)
        {
            ClientResponse<List<RetailerEntity>> clientResponse = new ClientResponse<List<RetailerEntity>>();
            Retailer retailerResponse = new Retailer();
            retailerResponse.RetailerList = new List<RetailerEntity>();
            RetailerEntity retailerListResponse = new RetailerEntity();
            List<RetailerEntity> retailerList = new List<RetailerEntity>();
            try
            {
                using (var context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 10000;
                    // Only null skips the territory filter. An empty string still filters on
                    // TerritoryCode equal to "".
                    if (territoryCode != null)
                    {
                        // The ids are read into an array first so that the next query can send
                        // them as a list. LINQ to Entities turns Contains on a local array into an
                        // SQL IN clause.
                        string[] _RetailerIDS = context.VW_BP_Mapping_SalesEntry.Where(q => q.parent_bp_id == DistributorID && q.TerritoryCode == territoryCode).Select(q => q.bp_id).ToArray();
                        // AsNoTracking suits this path because the rows are only read and copied,
                        // never saved back.
                        var retailerDetails = context.VW_BP_RET.AsNoTracking().Where(q => _RetailerIDS.Contains(q.bp_id));

                        // AsEnumerable moves the projection into memory. There
                        // ToString("yyyy-MM-dd") and Convert.ToInt32 run as .NET code rather than
                        // being translated to SQL. A null date becomes "" and any other date
                        // becomes a four-digit year with a two-digit month and day. bp_qual_dt is
                        // converted with plain ToString.
                        retailerList.AddRange(retailerDetails.AsEnumerable().Select(y =>
                        new RetailerEntity
                        {
                            _User_Id = y.User_Id,
                            _bp_id = y.bp_id,
                            _bp_owner_name = y.bp_owner_name,
                            _bp_name = y.bp_name,
                            _bp_name_type = y.bp_name_type,
                            _bp_loyalty_id = y.bp_loyalty_id,
                            _bp_loyalty_card_type = y.bp_loyalty_card_type,
                            _bp_add1 = y.bp_add1,
                            _bp_add2 = y.bp_add2,
                            _bp_state = y.bp_state,
                            _bp_rmn = y.bp_rmn,
                            _bp_phone2 = y.bp_phone2,
                            _bp_enroll_dt = y.bp_enroll_dt == null ? "" : y.bp_enroll_dt.Value.ToString("yyyy-MM-dd"),
                            _bp_lasttrans_dt = y.bp_lasttrans_dt == null ? "" : y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd"),
                            _bp_qual_dt = y.bp_qual_dt.ToString(),
                            _bp_status = Convert.ToInt32(y.bp_status),
                            _bp_cat = y.bp_cat,
                            _bp_data_entry_till = y.bp_data_entry_till == null ? "" : y.bp_data_entry_till.Value.ToString("yyyy-MM-dd"),
                            _bp_data_verified_till = y.bp_data_verified_till == null ? "" : y.bp_data_verified_till.Value.ToString("yyyy-MM-dd"),
                            _bp_pareto_flag = y.bp_pareto_flag
                        }).ToList());
                    }
                    else
                    {
                        // Same lookup as the territory branch, but without the TerritoryCode
                        // condition, so every retailer mapped to the distributor is included.
                        string[] _RetailerIDS = context.VW_BP_Mapping_SalesEntry.Where(q => q.parent_bp_id == DistributorID).Select(q => q.bp_id).ToArray();

                        // Same deferred IN query over the collected ids, executed when
                        // AsEnumerable is enumerated below.
                        var retailerDetails = context.VW_BP_RET.AsNoTracking().Where(q => _RetailerIDS.Contains(q.bp_id));

                        retailerList.AddRange(retailerDetails.AsEnumerable().Select(y =>
                         new RetailerEntity
                         {
                             _User_Id = y.User_Id,
                             _bp_id = y.bp_id,
                             _bp_owner_name = y.bp_owner_name,
                             _bp_name = y.bp_name,
                             _bp_name_type = y.bp_name_type,
                             _bp_loyalty_id = y.bp_loyalty_id,
                             _bp_loyalty_card_type = y.bp_loyalty_card_type,
                             _bp_add1 = y.bp_add1,
                             _bp_add2 = y.bp_add2,
                             _bp_state = y.bp_state,
                             _bp_rmn = y.bp_rmn,
                             _bp_phone2 = y.bp_phone2,
                             _bp_enroll_dt = y.bp_enroll_dt == null ? "" : y.bp_enroll_dt.Value.ToString("yyyy-MM-dd"),
                             _bp_lasttrans_dt = y.bp_lasttrans_dt == null ? "" : y.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd"),
                             _bp_qual_dt = y.bp_qual_dt.ToString(),
                             _bp_status = Convert.ToInt32(y.bp_status),
                             _bp_cat = y.bp_cat,
                             _bp_data_entry_till = y.bp_data_entry_till == null ? "" : y.bp_data_entry_till.Value.ToString("yyyy-MM-dd"),
                             _bp_data_verified_till = y.bp_data_verified_till == null ? "" : y.bp_data_verified_till.Value.ToString("yyyy-MM-dd"),
                             _bp_pareto_flag = y.bp_pareto_flag
                         }).ToList());
                    }


                    // A list with no retailers still takes this success branch.
                    if (retailerList != null)
                    {
                        clientResponse.IsStatus = true;
                        clientResponse.Response = retailerList;
                        clientResponse.ResponseCode = ResponseCode.Success;
                        clientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        clientResponse.IsStatus = true;
                        clientResponse.ResponseCode = ResponseCode.Fail;
                        clientResponse.ResponseMessage = "Fail";
                        clientResponse.Response = null;
                    }

                }
            }
            catch (Exception e)
            {
                // Failure shape shared with the other methods: IsStatus false, Invalid, exception
                // text, null Response.
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Invalid;
                clientResponse.ResponseMessage = e.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }

        /// <summary>
        /// Returns the saved sales lines for a retailer, date and distributor code, wrapped in a
        /// SalesEntryEntity.
        /// </summary>
        public ClientResponse<SalesEntryEntity> GetSalesEntryList(string RetailerID, string EntryDate, string DIS_CODE)
        {

            ClientResponse<SalesEntryEntity> clientResponse = new ClientResponse<SalesEntryEntity>();
            SalesEntryEntity salesEntryEntity = new SalesEntryEntity();
            try
            {

                List<SalesEntryDetailEntity> salesEntryList = new List<SalesEntryDetailEntity>();
                // Parsing here makes an unreadable date string throw a FormatException before the
                // database is called. The catch block then returns it as Invalid.
                DateTime entryDate = Convert.ToDateTime(EntryDate);
                using (var context = new RC_MobileEntities())
                {

                    // The procedure receives the raw EntryDate string, not the parsed DateTime.
                    var DidYouKnow = (context.USP_SALESSEARCH_SIOAPP(RetailerID, EntryDate, DIS_CODE)).ToList();
                    if (DidYouKnow != null && DidYouKnow.Count() > 0)
                    {


                        foreach (var item in DidYouKnow)
                        {
                            SalesEntryDetailEntity salesEntryDetailEntity = new SalesEntryDetailEntity();
                            // CreatedBy is the only field whose null is replaced by String.Empty.
                            // The other string fields are copied as they come.
                            salesEntryDetailEntity.CreatedBy = item.CreatedBy == null ? String.Empty : item.CreatedBy;
                            salesEntryDetailEntity.CreatedOn = item.CreatedOn;
                            salesEntryDetailEntity.Data_Entry_Method = item.Data_Entry_Method;
                            salesEntryDetailEntity.Date = item.DATE;
                            salesEntryDetailEntity.Dis_code = Convert.ToString(item.Dis_code);
                            salesEntryDetailEntity.ModifiedBy = item.ModifiedBy;
                            // Convert.ToString uses the current culture for a date and gives an
                            // empty string for null.
                            salesEntryDetailEntity.ModifiedOn = Convert.ToString(item.ModifiedOn);
                            salesEntryDetailEntity.ProductId = Convert.ToInt32(item.ProductId);
                            salesEntryDetailEntity.productName = item.prod_name;
                            salesEntryDetailEntity.InputQty = Convert.ToDecimal(item.InputQty);
                            // Convert.ToInt32 and Convert.ToInt64 here map a null source value to
                            // 0.
                            salesEntryDetailEntity.Retailer_Sales_ID = Convert.ToInt64(item.Retailer_Sales_ID);
                            salesEntryDetailEntity.RetailerId = item.RetailerId;
                            salesEntryDetailEntity.ScanQty = Convert.ToDecimal(item.ScanQty);
                            salesEntryDetailEntity.TotalQty = Convert.ToDecimal(item.TotalQty);
                            salesEntryList.Add(salesEntryDetailEntity);
                        }

                    }
                }

                // The list is attached even when it is empty, so Response is never null on
                // success.
                salesEntryEntity.SalesEntryList = salesEntryList;

                clientResponse.IsStatus = true;

                clientResponse.Response = salesEntryEntity;
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";

            }
            catch (Exception e)
            {
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Invalid;
                clientResponse.ResponseMessage = e.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
        /// <summary>
        /// Saves a batch of sales lines, but only after the status flag for the first line's
        /// retailer, distributor and month allows it. The flag decides the outcome for the whole
        /// batch.
        /// </summary>
        public ClientResponse<string> AddSalesEntry(List<SalesEntryDetailEntity> SEL)
        {
            ClientResponse<string> clientResponse = new ClientResponse<string>();
            try
            {

                // First throws on an empty list, and a null list throws as well. Both land in the
                // catch block as Invalid.
                SalesEntryDetailEntity ent = SEL.First();

                String flag = string.Empty;
                using (var context = new RC_MobileEntities())
                {
                    // Month and year come from the first entry only. The other entries are not
                    // checked against this flag.
                    var lstSalesData = context.USP_GetDistributorSalesData(ent.RetailerId, ent.Dis_code, Convert.ToDateTime(ent.Date).Month, Convert.ToDateTime(ent.Date).Year);
                    if (lstSalesData != null)
                    {
                        // The first value the procedure returns is used as the flag. With no value
                        // the flag is null, and the final else branch reports Fail.
                        flag = lstSalesData.FirstOrDefault();
                    }
                }
                // PENDING, VALIDATED and NOT-VERIFIED all report ResponseCode Success together
                // with IsStatus false. Callers must read IsStatus to know that nothing was saved.
                if (flag == "PENDING")
                {
                    clientResponse.IsStatus = false;
                    clientResponse.Response = "Retailer profile approval pending";
                    clientResponse.ResponseCode = ResponseCode.Success;
                    clientResponse.ResponseMessage = "Retailer profile approval pending";
                }
                else if (flag == "VALIDATED")
                {
                    clientResponse.IsStatus = false;
                    clientResponse.Response = "Validation is completed";
                    clientResponse.ResponseCode = ResponseCode.Success;
                    clientResponse.ResponseMessage = "Validation is completed";
                }

                else if (flag == "NOT-VERIFIED")
                {
                    clientResponse.IsStatus = false;
                    clientResponse.Response = "Previous Month Sales Validation is Pending";
                    clientResponse.ResponseCode = ResponseCode.Success;
                    clientResponse.ResponseMessage = "Previous Months Sales Validation is Pending";
                }
                else if (flag == "NOT-EXISTS" || flag == "EXISTS")
                {
                    // For a retailer id R1 the message reads "Profile Tagging Pending for
                    // (R1)retailer".
                    if (flag == "NOT-EXISTS")
                    {
                        clientResponse.IsStatus = false;
                        clientResponse.Response = "Profile Tagging Pending for (" + ent.RetailerId + ")retailer";
                        clientResponse.ResponseCode = ResponseCode.Success;
                        clientResponse.ResponseMessage = "Profile Tagging Pending for (" + ent.RetailerId + ")retailer";
                    }
                    else
                    {


                        using (var context = new RC_MobileEntities())
                        {
                            var lstUserids = context.VW_Login_Master.AsEnumerable().FirstOrDefault(q => q.user_id == Convert.ToInt64(ent.CreatedBy));
                            // AsEnumerable reads the login view into memory before filtering,
                            // because the predicate calls Convert.ToInt64. A CreatedBy that is not
                            // numeric throws a FormatException, and a missing user throws on
                            // .RC_Login_ID. Both end as Invalid. The first entry's login is used
                            // for every line.
                            var lstrclogin = context.VW_Login_Master.AsEnumerable().FirstOrDefault(q => q.user_id == Convert.ToInt64(ent.CreatedBy)).RC_Login_ID;

                            // This check runs before any line is saved, so one missing date stops
                            // the whole batch without writing. The message comes back through the
                            // catch block as Invalid.
                            if (SEL.Any(i => i.Date == null))
                                throw new ArgumentException("Entry date is missing");
                            foreach (var item in SEL)
                            {
                                DateTime? EntryDate = null;
                                DateTime? ToDate = null;
                                EntryDate = Convert.ToDateTime(item.Date);
                                // Each line uses its own date, moved to the first day of its
                                // month. An entry dated on the 17th is stored under the 1st of the
                                // same month and year.
                                ToDate = new DateTime(EntryDate.Value.Year, EntryDate.Value.Month, 1);

                                // One procedure call per line, with the looked-up login id passed
                                // as both the creator and the modifier. No transaction in this
                                // method wraps the calls, so if a later line throws, the earlier
                                // lines stay written.
                                context.USP_SaveRetailerSales(item.Retailer_Sales_ID, item.Dis_code, item.RetailerId, ToDate, item.ProductId, item.TotalQty, item.ScanQty, item.InputQty, lstrclogin, lstrclogin);
                            }
                        }

                        // Reached only after every line has been sent without an exception.
                        clientResponse.IsStatus = true;
                        clientResponse.Response = "Data Saved Sucessfully";
                        clientResponse.ResponseCode = ResponseCode.Success;
                        clientResponse.ResponseMessage = "Data Saved Sucessfully";
                    }
                }
                else
                {
                    // Any other flag, including null from an empty result, ends up here with Fail
                    // and a null Response.
                    clientResponse.IsStatus = false;
                    clientResponse.ResponseCode = ResponseCode.Fail;
                    clientResponse.ResponseMessage = "Fail";
                    clientResponse.Response = null;
                }



            }
            catch (Exception e)
            {
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Invalid;
                clientResponse.ResponseMessage = e.ToString();
                clientResponse.Response = null;
            }
            // Runs on both the success and the failure path, so exception text is also written to
            // the log.
            log.Info("Method-AddSalesEntry Response" + JsonConvert.SerializeObject(clientResponse));

            return clientResponse;
        }


        /// <summary>
        /// Returns every row of VW_Sales_Entry_For, unfiltered, with each Allow_Entry value copied
        /// into SaleEntryFor.
        /// </summary>
        public ClientResponse<List<SalesEntryFor>> GetSalesEntryFor()
        {

            ClientResponse<List<SalesEntryFor>> clientResponse = new ClientResponse<List<SalesEntryFor>>();
            List<SalesEntryFor> salesEntryForList = new List<SalesEntryFor>();
            try
            {
                using (var context = new RC_MobileEntities())
                {
                    // AsNoTracking because the rows are only projected. The rows keep the order in
                    // which the view returns them.
                    var salesEntryFor = context.VW_Sales_Entry_For.AsNoTracking();
                    salesEntryForList.AddRange(salesEntryFor.AsEnumerable().Select(v =>
                    new SalesEntryFor
                    {
                        SaleEntryFor = v.Allow_Entry
                    }).ToList());
                }
                // Success is reported even when the view has no rows, with an empty list.
                clientResponse.IsStatus = true;
                clientResponse.Response = salesEntryForList;
                clientResponse.ResponseCode = ResponseCode.Success;
                clientResponse.ResponseMessage = "Success";
            }
            catch (Exception e)
            {
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = ResponseCode.Invalid;
                clientResponse.ResponseMessage = e.ToString();
                clientResponse.Response = null;
            }

            return clientResponse;
        }
    }
}
