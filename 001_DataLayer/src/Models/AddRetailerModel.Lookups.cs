/*
 * Serves lookup data for retailer onboarding from the RC_MobileEntities database context: pin
 * codes by employee state or by employee, geography names, retailers by employee or contributor
 * type, retailer documents, PAN number matches and a mobile-number login check. Each method opens
 * its own context, calls a stored procedure or filters a view, copies the rows into service entity
 * objects and wraps them in a ClientResponse. An exception inside the try block becomes IsStatus
 * false, ResponseCode Failure, a null Response and the full exception text as ResponseMessage.
 * Nothing is kept between calls, so the methods can run in any order.
 */
using Entities = RalteVio.Entities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Data.Entity.Core.Objects;
using RalteVio.Entities.ServiceEntities;

namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {
        /// <summary>
        /// Gets the state of the employee identified by Login_ID, then asks USP_Get_Pincode for the
        /// pin codes of that state, passing 0 as the first argument. It returns them as
        /// getPinCodeEntitiy items. An employee whose state has no pin codes gets an empty list
        /// with a Success response.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.getPinCodeEntitiy>> GetPinCodeModel(int Login_ID)
        {
            Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.getPinCodeEntitiy>> clientResponse = new Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.getPinCodeEntitiy>>();
            Entities.ServiceEntities.getPinCode getPinCode = new Entities.ServiceEntities.getPinCode();
            getPinCode.GetPinCodeList = new List<Entities.ServiceEntities.getPinCodeEntitiy>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    var empState = context.USP_Get_EmpState(Login_ID);
                    // ElementAt(0) enumerates the state result and keeps only its first row. If
                    // USP_Get_EmpState returns no rows, it throws ArgumentOutOfRangeException,
                    // which the catch block turns into a Failure response.
                    var pinCodeList = context.USP_Get_Pincode(0, empState.ElementAt(0).ToString());
                    
                    Entities.ServiceEntities.getPinCodeEntitiy getPinCodeEntitiy = new Entities.ServiceEntities.getPinCodeEntitiy();
                    List<Entities.ServiceEntities.getPinCodeEntitiy> _LstgetPinCodeEntitiy = new List<Entities.ServiceEntities.getPinCodeEntitiy>();
                    // The procedure result is enumerated once, while the context is still open.
                    // Each row's Pincode, mandal, Area, District and State are copied into a new
                    // entity, and ToList fixes the list before the context is disposed.
                    _LstgetPinCodeEntitiy.AddRange(pinCodeList.AsEnumerable().Select(item => new Entities.ServiceEntities.getPinCodeEntitiy
                    {
                        Pinode = item.Pincode,
                        mandal = item.mandal,
                        Area = item.Area,
                        District = item.District,
                        State = item.State
                        
                    }).ToList());
                    clientResponse.IsStatus = true;
                    clientResponse.Response = _LstgetPinCodeEntitiy;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                // Failure responses carry a null Response, so callers must check IsStatus before
                // reading the list.
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
        /// <summary>
        /// Maps geography name to geography code for a login. It calls
        /// USP_GetGeograpgyDetails_FromView with a null first argument, the literal "TR" and the
        /// login ID as text.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<Dictionary<string,string>> GetPinCodeByRetailer(string Login_ID)
        {
            Dictionary<string,string> getPinCode = new Dictionary<string, string>();
            Entities.ServiceEntities.ClientResponse<Dictionary<string, string>> clientResponse = new Entities.ServiceEntities.ClientResponse<Dictionary<string, string>>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    var GeographyName = context.USP_GetGeograpgyDetails_FromView(null,"TR", Login_ID).ToList();
                    foreach (var item in GeographyName)
                    {
                        // Dictionary.Add throws ArgumentException on a repeated GeographyName and
                        // ArgumentNullException on a null one. So a single duplicate name makes
                        // the whole call a Failure response with no partial map.
                        getPinCode.Add(item.GeographyName, item.GeographyCode);
                    }
                    clientResponse.IsStatus = true;
                    clientResponse.Response = getPinCode;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }


        /// <summary>
        /// Returns every retailer that VW_RETAILERS_DETAILS links to the employee in UserId. The
        /// view's bp_ columns are renamed into RetailerDetails properties.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerDetails>> GetSpecificRetailer(string UserId)
        {
            // This conversion runs before the try block. A non-numeric UserId throws
            // FormatException to the caller instead of giving a Failure response, and a null
            // UserId converts to 0.
            int userid = Convert.ToInt32(UserId);
            List<Entities.ServiceEntities.RetailerDetails> _LstGetRetailer = new List<Entities.ServiceEntities.RetailerDetails>();
            Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerDetails>> clientResponse = new Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerDetails>>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;
                    
                    // The Where clause is translated to SQL, so only this employee's rows are
                    // fetched. ToList reads them before the context is disposed.
                    var list = context.VW_RETAILERS_DETAILS.Where(x => x.Emp_ID == userid).ToList();
                    // bp_owner_name fills First_Name and bp_pareto_flag fills ContributorTag.
                    // Every other property takes the like-named bp_ column.
                    _LstGetRetailer.AddRange(list.AsEnumerable().Select(item => new Entities.ServiceEntities.RetailerDetails
                    {
                        OwnerShipType = item.bp_name_type,
                        Retailer_id = item.bp_id,
                        Firm_Name = item.bp_name,
                        Shop_Address1 = item.bp_add1,
                        Shop_Address2 = item.bp_add2,
                        Category = item.bp_cat,
                        ContributorTag = item.bp_pareto_flag,
                        State = item.bp_state,
                        Primary_Mobile = item.bp_rmn,
                        Telephone = item.bp_phone2,
                        Latitude = item.bp_lati,
                        Longitude = item.bp_long,
                        First_Name = item.bp_owner_name,
                    }).ToList());
                    clientResponse.IsStatus = true;
                    clientResponse.Response = _LstGetRetailer;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
        /// <summary>
        /// Lists retailers with their contributor and counter types for a user. UserId is passed to
        /// USP_Retailer_ForContributorType as text, without the int conversion used by
        /// GetSpecificRetailer and GetPinCode, so a non-numeric value reaches the procedure instead
        /// of failing here.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerContributorTag>> GetRetailerForContributorTag(string UserId)
        {
            List<Entities.ServiceEntities.RetailerContributorTag> _LstRetailerCT = new List<RetailerContributorTag>();
            Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerContributorTag>> clientResponse = new Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.RetailerContributorTag>>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;

                    var list = context.USP_Retailer_ForContributorType(UserId);
                    // Each row becomes one RetailerContributorTag. Firm_Name goes into FirstName,
                    // the distributor name and code are copied, and YEAR goes into Year.
                    _LstRetailerCT.AddRange(list.AsEnumerable().Select(item => new Entities.ServiceEntities.RetailerContributorTag
                    {
                        RetailerId = item.Retailer_id,
                        FirstName = item.Firm_Name,
                        MobileNo = item.Primary_Mobile,
                        DistributorName = item.dis_name,
                        DistributorCode = item.dis_code,
                        District = item.District,
                        ContributorType = item.Contributor_Type,
                        CounterType = item.Counter_Type,
                        Year = item.YEAR
                        
                        
                    }).ToList());
                    clientResponse.IsStatus = true;
                    clientResponse.Response = _LstRetailerCT;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
        /// <summary>
        /// Returns the pin codes that veGetPinCodes holds for an employee, each turned into a
        /// string by Convert.ToString. As in GetSpecificRetailer, the int conversion runs outside
        /// the try block, so bad input throws to the caller.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.PinCodeDetails>> GetPinCode(string UserId)
        {
            int userid = Convert.ToInt32(UserId);
            List<Entities.ServiceEntities.PinCodeDetails> _LstPinCodeDetails = new List<Entities.ServiceEntities.PinCodeDetails>();
            Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.PinCodeDetails>> clientResponse = new Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.PinCodeDetails>>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;
                    // The filter runs in the database, and the rows are read before mapping so the
                    // context can be disposed afterwards.
                    var list = context.veGetPinCodes.Where(a => a.Emp_Id == userid).ToList();
                    _LstPinCodeDetails.AddRange(list.AsEnumerable().Select(item => new Entities.ServiceEntities.PinCodeDetails
                    {
                        PinCode = Convert.ToString(item.Pincode)
                    }).ToList());
                    clientResponse.IsStatus = true;
                    clientResponse.Response = _LstPinCodeDetails;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
        /// <summary>
        /// Returns the document type and URL of each document USP_GetRetailerDocuments lists for a
        /// retailer. A retailer with no documents gets an empty list with Success.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.DocumentEntity>> GetRetailerDocument(string RetailerID)
        {
            List<Entities.ServiceEntities.DocumentEntity> _LstDocumentEntity = new List<Entities.ServiceEntities.DocumentEntity>();
            Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.DocumentEntity>> clientResponse = new Entities.ServiceEntities.ClientResponse<List<Entities.ServiceEntities.DocumentEntity>>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;
                   
                    // The procedure result is enumerated once by the Select and ToList inside the
                    // using block. Both fields pass through Convert.ToString.
                    var list = context.USP_GetRetailerDocuments(RetailerID);
                    _LstDocumentEntity.AddRange(list.AsEnumerable().Select(item => new Entities.ServiceEntities.DocumentEntity
                    {
                        DocType = Convert.ToString(item.DocType),
                        URL = Convert.ToString(item.URL)
                    }).ToList());
                    clientResponse.IsStatus = true;
                    clientResponse.Response = _LstDocumentEntity;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }

        /// <summary>
        /// Checks whether a PAN number is already registered to a retailer. A match is still a
        /// Success response. The caller learns of it from Response.Details and DisplayMessage,
        /// which are filled only when at least one retailer was found. With no match, Response is
        /// the CheckPANCardNoList as newly constructed.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<CheckPANCardNoList> CheckPANCardNo(string PANCardNo)
        {
            CheckPANCardNoList checkPANCardNoList = new CheckPANCardNoList();
            List<Entities.ServiceEntities.CheckPANCardNo> _LstCheckPANCardNo = new List<Entities.ServiceEntities.CheckPANCardNo>();
            Entities.ServiceEntities.ClientResponse<CheckPANCardNoList> clientResponse = new Entities.ServiceEntities.ClientResponse<CheckPANCardNoList>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;

                    var list = context.USP_CheckPANCardNo(PANCardNo);
                    // Each match carries the retailer ID, firm name, territory code and SIO, so
                    // the caller can show who already holds the number.
                    _LstCheckPANCardNo.AddRange(list.AsEnumerable().Select(item => new Entities.ServiceEntities.CheckPANCardNo
                    {
                        RetailerId = item.Retailer_id,
                        FirmName = item.Firm_Name,
                        TerritoryCode = item.TerritoryCode,
                        SIO = item.SIO
                    }).ToList());
                    
                    // A non-empty list is the only signal of a duplicate. The message and details
                    // are set together so they always agree.
                    if(_LstCheckPANCardNo.Count > 0)
                    {
                        checkPANCardNoList.DisplayMessage = "This Pan card no. already exists for below retailer. Please re-check it or contact Technical helpdesk.";
                        checkPANCardNoList.Details = _LstCheckPANCardNo;
                    }


                    clientResponse.IsStatus = true;
                    clientResponse.Response = checkPANCardNoList;
                    clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                    clientResponse.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {

                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }

        /// <summary>
        /// Looks up the retailer registered to a mobile number through USP_AuthenticateRetailer. It
        /// returns that retailer's ID inside an AuthenticateRetailer object.
        /// </summary>
        public Entities.ServiceEntities.ClientResponse<AuthenticateRetailer> RetailerAuthentication(string MobileNo)
        {
            AuthenticateRetailer authenticateRetailer = new AuthenticateRetailer();
          
            Entities.ServiceEntities.ClientResponse<AuthenticateRetailer> clientResponse = new Entities.ServiceEntities.ClientResponse<AuthenticateRetailer>();
            try
            {
                using (RC_MobileEntities context = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;

                    // The result is read into a list. If several rows come back, only the first is
                    // used as RetailerID.
                    var Retailer = context.USP_AuthenticateRetailer(MobileNo).ToList();
                   
                    if(Retailer.Count > 0)
                    {
                        authenticateRetailer.RetailerID = Retailer[0];

                        clientResponse.IsStatus = true;
                        clientResponse.Response = authenticateRetailer;
                        clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                        clientResponse.ResponseMessage = "Success";
                    }
                    else {
                        // An unknown mobile number gives IsStatus false but ResponseCode Success,
                        // with message "Failure" and an empty RetailerID. Callers must check
                        // IsStatus, not ResponseCode, to tell a miss from a match; ResponseCode
                        // Failure occurs only for exceptions.
                        authenticateRetailer.RetailerID = string.Empty;

                        clientResponse.IsStatus = false;
                        clientResponse.Response = authenticateRetailer;
                        clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                        clientResponse.ResponseMessage = "Failure";

                    }

                    
                }
            }
            catch (Exception ex)
            {

                // Unlike the no-match case above, an exception leaves Response null.
                clientResponse.IsStatus = false;
                clientResponse.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failure;
                clientResponse.ResponseMessage = ex.ToString();
                clientResponse.Response = null;
            }
            return clientResponse;
        }
    }
}
