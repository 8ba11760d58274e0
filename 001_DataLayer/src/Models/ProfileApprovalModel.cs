/*
 * Reads pending retailer profile change requests for a user and applies an approval action to one
 * request. GetProfileApprovalList joins approval rows with retailer rows, strips markup from the
 * values and sorts the results into two lists by request type, COR or NPA. ProfileApprovalAction
 * branches on the request type. For NPA it may first run two stored-procedure checks and a member
 * enrollment through PBAPIConsumption; for COR it rebuilds the retailer's profile with the changed
 * field substituted and runs USP_CheckProfileUpdateOfRetailer. Only then does it record the change
 * with USP_ProfileApprovalAction. The three DataTable helpers each run one stored procedure
 * through a raw command on the Entity Framework connection and rethrow failures, which
 * ProfileApprovalAction's catch turns into an error response.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using System.Data;
using System.Data.Entity;

namespace DataLayer.Models
{
    /// <summary>
    /// Has no fields; every method creates and disposes its own RC_MobileEntities context, so an
    /// instance carries no state from one call to the next.
    /// </summary>
    public class ProfileApprovalModel
    {
        /// <summary>
        /// Returns the requests whose RequestStatus is 1 for the given user, grouped into
        /// CallCenterChanges (COR) and NewProfileApproval (NPA). On any exception, Response is null
        /// and ResponseMessage carries the exception text instead of throwing.
        /// </summary>
        public ClientResponse<ProfileApprovalEntity> GetProfileApprovalList(int User_Id)
        {
            ClientResponse<ProfileApprovalEntity> CR = new ClientResponse<ProfileApprovalEntity>();
            ProfileApprovalEntity profApproval = new ProfileApprovalEntity();
            // Both lists are created before the query runs, so a successful call with no matching
            // rows returns two empty lists rather than nulls.
            profApproval.CallCenterChanges = new List<ProfieApprovalDetailEntity>();
            profApproval.NewProfileApproval = new List<ProfieApprovalDetailEntity>();
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    // The inner join on bp_id drops any approval row that has no matching
                    // VW_BP_RET row. The user and status filter is part of the query, so it runs
                    // in the database. AsNoTracking fits because the rows are only read.
                    var approvalList = from pa in db.VW_BP_Profile_Approval.AsNoTracking() join r in db.VW_BP_RET on pa.bp_id equals r.bp_id select new { profile = pa, ret = r } into q where ((q.profile.User_ID == User_Id) && (q.profile.RequestStatus == 1)) select q;

                    List<ProfieApprovalDetailEntity> profApprovalList = new List<ProfieApprovalDetailEntity>();
                    // AsEnumerable moves the projection into memory, where Regex.Replace and
                    // Convert can run; LINQ to Entities cannot translate them to SQL. The pattern
                    // removes HTML tags, every "&nbsp;" and every colon, so
                    // "<b>Shop:</b>&nbsp;Main" becomes "ShopMain". Date is CR_date formatted with
                    // the current culture, or "" when null. ProfileApprovalAction later parses it
                    // back with Convert.ToDateTime.
                    profApprovalList.AddRange(approvalList.AsEnumerable().Select(p => new ProfieApprovalDetailEntity
                    {
                        Date = p.profile.CR_date.HasValue ? p.profile.CR_date.Value.ToString() : "",
                        Field_name = p.profile.CR_Field_name,
                        New_Value = System.Text.RegularExpressions.Regex.Replace(p.profile.CR_New_Value, "<[^>]+>|&nbsp;|:", "").Trim(),
                        Old_Value = System.Text.RegularExpressions.Regex.Replace(p.profile.CR_Old_Value, "<[^>]+>|&nbsp;|:", "").Trim(),
                        Retailer_Id = p.profile.bp_id,
                        Type = p.profile.CR_Type,
                        User_Id = System.Convert.ToInt64(p.profile.User_ID),
                        Retailer_add1 = p.ret.bp_add1,
                        Retailer_add2 = p.ret.bp_add2,
                        Retailer_name = p.ret.bp_name,
                        Retailer_name_type = p.ret.bp_name_type,
                        Retailer_owner_name = p.ret.bp_owner_name,
                        Retailer_Mobile = p.ret.bp_rmn,
                        Retailer_state = p.ret.bp_state,
                        CR_IDKey = p.profile.CR_IDKey,

                        IsDocumentRejected = System.Convert.ToBoolean(p.profile.IsDocumentRejected),
                        DocumentRejectionReason = p.profile.DocumentRejectionReason
                    }).ToList());

                    // Type is upper-cased before it is compared with the enum names, so "cor" and
                    // "COR" both land in CallCenterChanges. A row with any other type is left out
                    // of both lists. A null Type throws here and ends up in the catch below.
                    foreach (ProfieApprovalDetailEntity profAppr in profApprovalList)
                    {
                        if (profAppr.Type.ToUpper() == ProfileApprovalEnum.COR.ToString())
                        {
                            profApproval.CallCenterChanges.Add(profAppr);
                        }
                        else if(profAppr.Type.ToUpper()==ProfileApprovalEnum.NPA.ToString())
                        {
                            profApproval.NewProfileApproval.Add(profAppr);
                        }
                    }
                }


                // Success is set only after the context is disposed, so a failure anywhere in the
                // query or the grouping reaches the catch and never produces a partial success.
                CR.IsStatus = true;
                CR.Response = profApproval;
                CR.ResponseCode = ResponseCode.Success;
                CR.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                CR.IsStatus = false;
                CR.ResponseCode = ResponseCode.Error;
                // ex.ToString() includes the exception type, message and stack trace, and all of
                // it goes to the caller in ResponseMessage.
                CR.ResponseMessage = ex.ToString();
                CR.Response = null;
            }

            return CR;
        }

        /// <summary>
        /// Applies one approval request. The type test is an exact match on "NPA", so any other
        /// value, including lower-case "npa", takes the COR branch. Every path that succeeds ends
        /// with at least one USP_ProfileApprovalAction call. Every validation failure returns
        /// IsStatus false with a message and writes nothing to the database.
        /// </summary>
        public ClientResponse<string> ProfileApprovalAction(ProfieApprovalDetailEntity _AE)
        {
            ClientResponse<string> cr = new ClientResponse<string>();
            // Stays null when the request's Date is empty, and null is then passed to the stored
            // procedure as the change date.
            DateTime? dt = null;

            try
            {
                if (_AE.Type == "NPA")
                {

                    // When the document is rejected, the mandatory-item check, the card check and
                    // the enrollment are all skipped, and the action is recorded directly in the
                    // else branch.
                    if (!_AE.IsDocumentRejected)//If retailer document is not rejected.
                    {
                        int checkMandatoryErr = 0;
                        int checkPBCardErr = 0;
                        using (RC_MobileEntities db = new RC_MobileEntities())
                        {
                            // Each procedure returns a list of nullable ints, and only the first
                            // element's value is read. Both checks run in one context before
                            // anything is decided, so their results are plain ints once the
                            // context is disposed.
                            List<int?> _checkMndt = db.USP_CheckProfileMandatoryItems(_AE.Retailer_Id).ToList();
                            checkMandatoryErr = _checkMndt[0].Value;

                            List<int?> _checkPBerr = db.USP_CheckRetailerPBCardNoBeforeCallingPBEnrollment(_AE.Retailer_Id).ToList();
                            checkPBCardErr = _checkPBerr[0].Value;
                        }
                          
                        // A mandatory-items result of 1 lets processing continue; any other value
                        // returns the message that lists the required profile fields.
                        if (checkMandatoryErr == 1)
                        {
                            // Here the meaning of 1 is reversed: a card-check result of 1 stops
                            // the approval with the verification error, and any other value goes
                            // on to enrollment.
                            if (checkPBCardErr == 1)
                            {
                                cr.IsStatus = false;
                                cr.ResponseCode = ResponseCode.Error;
                                cr.ResponseMessage = "There is some issue with the Retailer verification. Please be in touch with Admin/Helpdesk on it.";
                                cr.Response = null;
                            }
                            else
                            {
                                string result;
                                string message;
                                
                                PBAPIConsumption paybackApi = new PBAPIConsumption();
                                // MemberEnrollment reports through two out parameters. The change
                                // is recorded only when result is "1" and message is "SUCCESS" in
                                // any letter case. Enrollment runs before the database write, so
                                // if the write throws, the catch reports an error after the
                                // enrollment call has already been made.
                                paybackApi.MemberEnrollment(_AE.Retailer_Id, out result, out message, _AE.User_Id.ToString());

                                if (result == "1")
                                {
                                    if (message.ToUpper() == "SUCCESS")
                                    {
                                        if (!string.IsNullOrEmpty(_AE.Date))
                                            dt = System.Convert.ToDateTime(_AE.Date);
                                        // This pattern strips tags and "&nbsp;" but keeps colons,
                                        // unlike the listing query, so "<p>10:30</p>" is stored as
                                        // "10:30". Old_Value is passed exactly as received.
                                        string _newvalue = Regex.Replace(_AE.New_Value, "<[^>]+>|&nbsp;", "").Trim();
                                        using (RC_MobileEntities db = new RC_MobileEntities())
                                        {
                                            // The user id goes in twice, as the numeric value and
                                            // as its string form, for the procedure's two separate
                                            // parameters.
                                            db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, _AE.Field_name, _AE.Old_Value, _newvalue, _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                        }
                                        cr.IsStatus = true;
                                        cr.Response = "Data Saved Sucessfully";
                                        cr.ResponseCode = ResponseCode.Success;
                                        cr.ResponseMessage = "Success";
                                    }
                                    else
                                    {
                                        // A result of "1" with any message other than SUCCESS
                                        // passes that message straight back to the caller as the
                                        // error text.
                                        cr.IsStatus = false;
                                        cr.ResponseCode = ResponseCode.Error;
                                        cr.ResponseMessage = message;
                                        cr.Response = null;
                                    }
                                }
                                else
                                {
                                    cr.IsStatus = false;
                                    cr.ResponseCode = ResponseCode.Error;
                                    cr.ResponseMessage = "There is some issue in Payback API";
                                    cr.Response = null;
                                }
                                
                            }
                            
                        }
                        else
                        {
                            cr.IsStatus = false;
                            cr.ResponseCode = ResponseCode.Error;
                            cr.ResponseMessage = "Please check retailer profile mandatory items-Firm Name,First Name,Last Name,Mobile No.,Gender,Shop address1,State,District and Pincode";
                            cr.Response = null;
                        }
                        
                    }
                    else
                    {
                        // The rejected-document path: it parses the date and cleans the new value
                        // the same way as the enrolled path, then records the action without any
                        // external check.
                        if (!string.IsNullOrEmpty(_AE.Date))
                            dt = System.Convert.ToDateTime(_AE.Date);
                        string _newvalue = Regex.Replace(_AE.New_Value, "<[^>]+>|&nbsp;", "").Trim();
                        using (RC_MobileEntities db = new RC_MobileEntities())
                        {
                            db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, _AE.Field_name, _AE.Old_Value, _newvalue, _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                        }
                        
                        cr.IsStatus = true;
                        cr.Response = "Data Saved Sucessfully";
                        cr.ResponseCode = ResponseCode.Success;
                        cr.ResponseMessage = "Success";
                    
                    }
                    
                }
                else//For COR
                {
                    // The COR path parses the date and cleans the new value before looking up the
                    // retailer, so every branch below shares the same dt and _newvalue.
                    if (!string.IsNullOrEmpty(_AE.Date))
                        dt = System.Convert.ToDateTime(_AE.Date);
                    string _newvalue = Regex.Replace(_AE.New_Value, "<[^>]+>|&nbsp;", "").Trim();
                    DataTable dtRetailer;
                    DataTable dtPayback;
                    // Any exception from this lookup propagates to the outer catch. An empty
                    // result skips the card check entirely and records the change directly.
                    dtRetailer = GetRetailerDetailsForProfileUpdate(_AE.Retailer_Id);
                    PBAPIConsumption paybackApi = new PBAPIConsumption();
                    if (dtRetailer.Rows.Count > 0)
                    {
                        // Field names are upper-cased before comparison. Shop address is matched
                        // as "SHOP ADDRESS" with a space, while the other fields use underscores
                        // such as "PRIMARY_MOBILE".
                        if (_AE.Field_name.ToUpper() != "SHOP ADDRESS")
                        {
                            // Each branch passes the retailer's current values from row 0, with
                            // only the changed field replaced by _newvalue, so the check sees the
                            // profile as it would look after approval. For a field named
                            // "pincode", the upper-cased name matches "PINCODE" and _newvalue goes
                            // in as the second argument.
                            if (_AE.Field_name.ToUpper() == "PRIMARY_MOBILE")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(),
                                    dtRetailer.Rows[0]["District"].ToString(),
                                    dtRetailer.Rows[0]["State"].ToString(), dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(), _newvalue,
                                    dtRetailer.Rows[0]["Email"].ToString(), dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            else if (_AE.Field_name.ToUpper() == "EMAIL")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(),
                                    dtRetailer.Rows[0]["District"].ToString(),
                                    dtRetailer.Rows[0]["State"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(), _newvalue,
                                    dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            else if (_AE.Field_name.ToUpper() == "RETAILER_DOB")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(),
                                    dtRetailer.Rows[0]["District"].ToString(),
                                    dtRetailer.Rows[0]["State"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                    dtRetailer.Rows[0]["Email"].ToString(), _newvalue);
                            }
                            else if (_AE.Field_name.ToUpper() == "STATE")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(),
                                    dtRetailer.Rows[0]["District"].ToString(), _newvalue,
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                    dtRetailer.Rows[0]["Email"].ToString(),
                                    dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            else if (_AE.Field_name.ToUpper() == "DISTRICT")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(), _newvalue,
                                    dtRetailer.Rows[0]["State"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                    dtRetailer.Rows[0]["Email"].ToString(),
                                    dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            else if (_AE.Field_name.ToUpper() == "PINCODE")
                            {
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(), _newvalue,
                                    dtRetailer.Rows[0]["District"].ToString(),
                                    dtRetailer.Rows[0]["State"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                    dtRetailer.Rows[0]["Email"].ToString(),
                                    dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            else
                            {
                                // Any field not named above is checked against the retailer's
                                // current values unchanged, and the new value plays no part in the
                                // check.
                                dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                    dtRetailer.Rows[0]["PINCode"].ToString(),
                                    dtRetailer.Rows[0]["District"].ToString(),
                                    dtRetailer.Rows[0]["State"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address1"].ToString(),
                                    dtRetailer.Rows[0]["Shop_Address2"].ToString(),
                                    dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                    dtRetailer.Rows[0]["Email"].ToString(),
                                    dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            }
                            // An error is returned only when the check yields at least one row and
                            // that row's PrincipalValue is empty; a DBNull value also prints as
                            // "". An empty result table counts as passing and the change is
                            // recorded.
                            if (dtPayback.Rows.Count > 0 && dtPayback.Rows[0]["PrincipalValue"].ToString().Length == 0)
                            {
                                cr.IsStatus = false;
                                cr.ResponseCode = ResponseCode.Error;
                                cr.ResponseMessage = "Payback Card number of this retailer is not available.";
                                cr.Response = null;
                            }
                            else
                            {
                                // The field name, old value and cleaned new value are recorded
                                // exactly as supplied, in one stored-procedure call.
                                using (RC_MobileEntities db = new RC_MobileEntities())
                                {
                                    db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, _AE.Field_name,
                                        _AE.Old_Value, _newvalue, _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                }
                                cr.IsStatus = true;
                                cr.Response = "Data Saved Sucessfully";
                                cr.ResponseCode = ResponseCode.Success;
                                cr.ResponseMessage = "Success";
                            }
                        }
                        else
                        {
                            
                            // The shop-address new value is expected to hold four '|'-separated
                            // parts, indexes 0 to 3, one per address line. Only the first two
                            // parts take part in the card check.
                            string[] _twoString = _newvalue.Split('|');

                            string[] _delimiters = {"<br>"};
                            
                            // Reads the stored request by its CR_IDKey and splits the first cell
                            // of the first row on "<br>". Each segment carries a "Shop AddressN :"
                            // prefix that is removed below to get the old value. For example,
                            // "Shop Address1 : A<br>Shop Address2 : B<br>..." gives "A" as the old
                            // first line.
                            string[] myArray =
                                GetShopAddress(_AE.CR_IDKey.ToString()).Rows[0][0].ToString().Split(_delimiters,
                                    StringSplitOptions.None);


                            // The changed first two address lines replace Shop_Address1 and
                            // Shop_Address2 in the check, and all other values come from the
                            // current retailer row.
                            dtPayback = CheckProfileUpdateOfRetailer(dtRetailer.Rows[0]["RetailerID"].ToString(),
                                dtRetailer.Rows[0]["PINCode"].ToString(),
                                dtRetailer.Rows[0]["District"].ToString(),
                                dtRetailer.Rows[0]["State"].ToString(), _twoString[0],
                                _twoString[1],
                                dtRetailer.Rows[0]["Primary_Mobile"].ToString(),
                                dtRetailer.Rows[0]["Email"].ToString(),
                                dtRetailer.Rows[0]["Retailer_DoB"].ToString());
                            // Uses the same pass rule as the single-field case: only a returned
                            // row with an empty PrincipalValue blocks the update.
                            if (dtPayback.Rows.Count > 0 && dtPayback.Rows[0]["PrincipalValue"].ToString().Length == 0)
                            {
                                cr.IsStatus = false;
                                cr.ResponseCode = ResponseCode.Error;
                                cr.ResponseMessage = "Payback Card number of this retailer is not available.";
                                cr.Response = null;
                            }
                            else
                            {
                                using (RC_MobileEntities db = new RC_MobileEntities())
                                {
                                    // Instead of one composite row, four separate actions are
                                    // recorded, one per address line. Each pairs the old segment
                                    // at the same index with the new '|' part, and all of them
                                    // share one CR_IDKey and one context.
                                    db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, "Shop_Address1",
                                        myArray[0].Replace("Shop Address1 :", "").Trim(),
                                        _twoString[0], _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                    db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, "Shop_Address2",
                                        myArray[1].Replace("Shop Address2 :", "").Trim(), _twoString[1],
                                        _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                    db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, "Shop_Address3",
                                        myArray[2].Replace("Shop Address3 :", "").Trim(), _twoString[2],
                                        _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                    db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, "Shop_Address4",
                                        myArray[3].Replace("Shop Address4 :", "").Trim(), _twoString[3],
                                        _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                                }

                                cr.IsStatus = true;
                                cr.Response = "Data Saved Sucessfully";
                                cr.ResponseCode = ResponseCode.Success;
                                cr.ResponseMessage = "Success";
                            }
                        }
                    }
                    else
                    {
                        // With no retailer details found, the change is recorded without the card
                        // check, using the request's own field name and values.
                        using (RC_MobileEntities db = new RC_MobileEntities())
                        {
                            db.USP_ProfileApprovalAction(_AE.Type, _AE.Retailer_Id, dt, _AE.Field_name, _AE.Old_Value,
                                _newvalue, _AE.User_Id, _AE.CR_IDKey, _AE.User_Id.ToString());
                        }
                        cr.IsStatus = true;
                        cr.Response = "Data Saved Sucessfully";
                        cr.ResponseCode = ResponseCode.Success;
                        cr.ResponseMessage = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                cr.IsStatus = false;
                cr.ResponseCode = ResponseCode.Error;
                cr.ResponseMessage = ex.ToString();
                cr.Response = null;    
            }

            return cr;
        }

        /// <summary>
        /// Runs USP_getRetailerDetailsForProfileUpdate for one retailer and returns all of its
        /// rows. ProfileApprovalAction reads only row 0, by column names such as "RetailerID",
        /// "PINCode" and "Retailer_DoB".
        /// </summary>
        private DataTable GetRetailerDetailsForProfileUpdate(string retailerId)
        {
            DataTable dtRetailerDetails = new DataTable();

            RC_MobileEntities rMobile = new RC_MobileEntities();
            var cnn = rMobile.Database.Connection;
            // The state is captured before opening, so the finally block closes the connection
            // only if this method opened it. A freshly created context starts closed, so here it
            // is opened and closed on every call.
            var connectionState = cnn.State;

            try
            {
                using (rMobile)
                {
                    if (connectionState != ConnectionState.Open) cnn.Open();

                    using (var command = cnn.CreateCommand())
                    {

                        command.CommandText = "USP_getRetailerDetailsForProfileUpdate";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add(new SqlParameter("RetailerID", retailerId));

                        using (var reader = command.ExecuteReader())
                        {
                            // DataTable.Load reads the whole result set before the reader is
                            // disposed, so the returned table stays usable after the connection
                            // closes.
                            dtRetailerDetails.Load(reader);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connectionState != ConnectionState.Open) cnn.Close();
            }

            return dtRetailerDetails;
        }

        /// <summary>
        /// Runs USP_CheckProfileUpdateOfRetailer with nine string values bound by name. The callers
        /// pass them by position in this exact order, so reordering the parameters would silently
        /// swap fields in every COR check. ProfileApprovalAction inspects the PrincipalValue column
        /// of the first returned row.
        /// </summary>
        public DataTable CheckProfileUpdateOfRetailer(string retailerId, string PINCode, string district, string state,
            string shopAddress1, string shopAddress2, string primaryMobile, string email, string retailerDOB)
        {
            DataTable dtPaybackDetails = new DataTable();

            RC_MobileEntities rMobile = new RC_MobileEntities();
            var cnn = rMobile.Database.Connection;
            var connectionState = cnn.State;
            try
            {
                using (rMobile)
                {
                    // Uses the same open-only-if-closed and close-in-finally handling as
                    // GetRetailerDetailsForProfileUpdate, so the connection is never left open
                    // after the call.
                    if (connectionState != ConnectionState.Open) cnn.Open();

                    using (var command = cnn.CreateCommand())
                    {

                        command.CommandText = "USP_CheckProfileUpdateOfRetailer";
                        command.CommandType = CommandType.StoredProcedure;
                        command.Parameters.Add(new SqlParameter("RetailerID", retailerId));
                        command.Parameters.Add(new SqlParameter("PINCode", PINCode));
                        command.Parameters.Add(new SqlParameter("District", district));
                        command.Parameters.Add(new SqlParameter("State", state));
                        command.Parameters.Add(new SqlParameter("Shop_Address1", shopAddress1));
                        command.Parameters.Add(new SqlParameter("Shop_Address2", shopAddress2));
                        command.Parameters.Add(new SqlParameter("Primary_Mobile", primaryMobile));
                        command.Parameters.Add(new SqlParameter("Email", email));
                        command.Parameters.Add(new SqlParameter("Retailer_DoB", retailerDOB));

                        using (var reader = command.ExecuteReader())
                        {
                            dtPaybackDetails.Load(reader);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connectionState != ConnectionState.Open) cnn.Close();
            }

            return dtPaybackDetails;
        }

        /// <summary>
        /// Runs USP_SelectBP_Profile_Approval for one request key and returns the rows. The
        /// shop-address branch reads only the first column of the first row, expecting four
        /// "&lt;br&gt;"-separated address segments.
        /// </summary>
        public DataTable GetShopAddress(string crIDkey)
        {
            DataTable dtPaybackDetails = new DataTable();

            RC_MobileEntities rMobile = new RC_MobileEntities();
            var cnn = rMobile.Database.Connection;
            var connectionState = cnn.State;
            try
            {
                using (rMobile)
                {
                    if (connectionState != ConnectionState.Open) cnn.Open();

                    using (var command = cnn.CreateCommand())
                    {

                        command.CommandText = "USP_SelectBP_Profile_Approval";
                        command.CommandType = CommandType.StoredProcedure;
                        // The key arrives as a string because the caller converts CR_IDKey with
                        // ToString before calling.
                        command.Parameters.Add(new SqlParameter("CR_IDKey", crIDkey));

                        using (var reader = command.ExecuteReader())
                        {
                            dtPaybackDetails.Load(reader);
                        }

                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                if (connectionState != ConnectionState.Open) cnn.Close();
            }

            return dtPaybackDetails;
        }
    }
}
