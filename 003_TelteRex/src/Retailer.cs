using DataLayer;
using DataLayer.Models;
using DataLayer.Utility;
using RalteVio.Entities;
using RalteVio.Entities.ServiceEntities;
using TelteRex.Utilities;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Web;
using System.Web.Hosting;

namespace TelteRex
{
    
    /// <summary>
    /// Has no instance fields, so every operation depends only on its arguments, the current
    /// WebOperationContext and whatever the models it creates do; one instance can serve any number
    /// of calls.
    /// </summary>
    public class Retailer : IRetailer
    {
        /// <summary>
        /// Paged retailer list for a user: UserID and PageIndex go unchanged to
        /// RetailerModel.GetRetailerDetails, which alone decides what a page index means and what
        /// an out-of-range index returns.
        /// </summary>
        public ClientResponse<List<RetailerEntity>> GetRetailerDetails(long UserID, int PageIndex)
        {
            
            // The model is built before authentication runs and simply goes unused when the
            // request is rejected.
            RetailerModel Retailer = new RetailerModel();
            // Authentication reads only the incoming request of the current WCF web operation;
            // outside such an operation WebOperationContext.Current is null and this line throws
            // before anything else happens.
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            // This instance is what a rejected caller receives; on success it is replaced
            // wholesale by the model's object, so nothing set on it beforehand would survive.
            ClientResponse<List<RetailerEntity>> CR = new ClientResponse<List<RetailerEntity>>();

            // Both parts are required, and && short-circuits, so the response code is never read
            // from a null authentication result.
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                // The model's response, with its own code, message and payload, becomes the
                // method's result; this wrapper adds and checks nothing further.
                CR = Retailer.GetRetailerDetails(UserID, PageIndex);

            }
            else
            {
                // On rejection only the message is copied across; the response code is not
                // assigned here, so it keeps whatever value a newly constructed ClientResponse
                // starts with.
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }
        /// <summary>
        /// Create-or-update entry point: the whole AddRetailerEntity goes to
        /// AddRetailerModel.AddUpdateRetailer, and the choice between inserting and updating is
        /// made inside the model.
        /// </summary>
        public ClientResponse<string> AddUpdateRetailer(AddRetailerEntity _AE)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.AddUpdateRetailer(_AE);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }
        /// <summary>
        /// Takes the same AddRetailerEntity as AddUpdateRetailer but routes it to the model's
        /// UpdateRetailer, so the two endpoints share an input shape, not a code path; a change to
        /// one model method does not reach the other.
        /// </summary>
        public ClientResponse<string> UpdateRetailer(AddRetailerEntity _AE)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.UpdateRetailer(_AE);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }
        /// <summary>
        /// Single-retailer lookup; RetailerID stays a string and is passed through unparsed, so any
        /// format or existence check belongs to AddRetailerModel.GetRetailerData.
        /// </summary>
        public ClientResponse<AddRetailerEntity> GetRetailerData(string RetailerID)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<AddRetailerEntity> CR = new ClientResponse<AddRetailerEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetRetailerData(RetailerID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }
        /*Get Retailer Document*/
        public ClientResponse<List<DocumentEntity>> GetRetailerDocument(string RetailerID)
        {
           
            // Fetches the list of DocumentEntity records for one retailer from
            // AddRetailerModel.GetRetailerDocument, keyed by the same string RetailerID as
            // GetRetailerData.
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<DocumentEntity>> CR = new ClientResponse<List<DocumentEntity>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetRetailerDocument(RetailerID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }

        /// <summary>
        /// Document upload keyed by a numeric UserID; the request body stream is never read here,
        /// so authentication is settled first and the model is the stream's only consumer.
        /// </summary>
        public ClientResponse<string> UploadDocuments(long UserID, Stream Image)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                // Both the id and the untouched stream go to the model, which decides how the
                // bytes are stored and what string comes back.
                CR =RetailerM.UploadDocuments(UserID, Image);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }

        
        /// <summary>
        /// Takes no arguments, so the list contents depend on nothing but the caller passing
        /// authentication; the model assembles everything in DropDownEntity.
        /// </summary>
        public ClientResponse<DropDownEntity> GetDropDownList()
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<DropDownEntity> CR = new ClientResponse<DropDownEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetDropDownList();

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Pin-code lookup; both values are longs passed through as given, so a pin code with a
        /// leading zero arrives without it and the model must handle that shape.
        /// </summary>
        public ClientResponse<PinCodeEntity> GetPincodeData(long pincode, long User_ID)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<PinCodeEntity> CR = new ClientResponse<PinCodeEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetPincodeData(pincode, User_ID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }
        /// <summary>
        /// Existence check for a retailer mobile number; the answer comes back as a string inside
        /// the response, and how "exists" versus "absent" is encoded is defined by
        /// AddRetailerModel.
        /// </summary>
        public ClientResponse<string> IsRetailerMobileExist(string MobileNo)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR= new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.IsRetailerMobileExist(MobileNo);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }
        /// <summary>
        /// Same string-payload existence check as IsRetailerMobileExist, applied to the pesticide
        /// number through AddRetailerModel.IsPesticideNumberExist.
        /// </summary>
        public ClientResponse<string> IsPesticideNumberExist(string pesticideNumber)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.IsPesticideNumberExist(pesticideNumber);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Service method and model method names differ here: this endpoint calls
        /// AddRetailerModel.GetPinCodeModel with an int LoginID.
        /// </summary>
        public ClientResponse<List<getPinCodeEntitiy>> GetPinCodeByRetailer(int LoginID)
        {

            ClientResponse<List<getPinCodeEntitiy>> getPinCodeEntitiy = new ClientResponse<List<getPinCodeEntitiy>>();
            // The response created on the line above is discarded immediately; the model's object
            // is what the caller receives.
            getPinCodeEntitiy = new AddRetailerModel().GetPinCodeModel(LoginID);
            return getPinCodeEntitiy;
        }
        /// <summary>
        /// Despite its own name, this endpoint is the one that calls the model's
        /// GetPinCodeByRetailer, with LoginID as a string, returning a code-to-value dictionary.
        /// </summary>
        public ClientResponse<Dictionary<string, string>> GetTerryCodeRetailer(string LoginID)
        {
            ClientResponse<Dictionary<String, string>> CR = new ClientResponse<Dictionary<string, string>>();
            Dictionary<string, string> getPinCodeEntitiy = new Dictionary<string, string>();
            // Replaces the freshly created response with the model's result; the local dictionary
            // declared above is never filled or returned.
            CR = new AddRetailerModel().GetPinCodeByRetailer(LoginID);
            return CR;
        }
        /// <summary>
        /// Routes UserId to AddRetailerModel.GetSpecificRetailer; when authentication fails the
        /// list payload is left unassigned and only the message is returned.
        /// </summary>
        public ClientResponse<List<RetailerDetails>> GetRetailerSpecificDetails(string UserId)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerDetails>> CR = new ClientResponse<List<RetailerDetails>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                RetailerDetails _U = new RetailerDetails();
                CR = RetailerM.GetSpecificRetailer(UserId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Tagging goes through a different model class, AddRetailerTagging, so its persistence
        /// rules live apart from AddRetailerModel.
        /// </summary>
        public ClientResponse<string> AddTagRetailer(AddRetailerTaggingEntity _AE)
        {
           
            AddRetailerTagging TaggingModel = new AddRetailerTagging();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                // The whole tagging entity is forwarded; the string result is whatever
                // AddRetailerTaggingHere reports.
                CR = TaggingModel.AddRetailerTaggingHere(_AE);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Calls the model's GetRetailerForContributorTag, the contributor-specific query, with the
        /// caller's string UserId.
        /// </summary>
        public ClientResponse<List<RetailerContributorTag>> GetRetailerForContributor(string UserId)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerContributorTag>> CR = new ClientResponse<List<RetailerContributorTag>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

               CR = RetailerM.GetRetailerForContributorTag(UserId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        public ClientResponse<string> RetailerLocation(TagLocationOfRetailer clsTagLocationOfRetailer)
        {
           
            // Here authentication runs before the location model is constructed, the reverse of
            // most methods; the outcome is the same because the model is used only after the
            // check.
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            UpdateRetailerLocation _UL=new UpdateRetailerLocation ();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                // The location entity goes unchanged to
                // UpdateRetailerLocation.updateTagLocationOfRetailer, which owns any coordinate
                // validation.
                CR = _UL.updateTagLocationOfRetailer(clsTagLocationOfRetailer);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /* Retailer List ( with My Territory ) */
        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsForSearch(long UserID, string SearchFilter, int PageIndex)
        {
           
            // Search variant of the paged list: SearchFilter is passed raw, including null or
            // empty text, and RetailerModel.GetRetailerDetailsSeach decides how to match it
            // alongside UserID and PageIndex.
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerEntity>> CR = new ClientResponse<List<RetailerEntity>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRetailerDetailsSeach(UserID, SearchFilter, PageIndex);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
          
            return CR;
        }

        /// <summary>
        /// Returns PinCodeDetails rows for a string UserId, whereas GetPincodeData looks up one pin
        /// code and GetPinCodeByRetailer works from a login id.
        /// </summary>
        public ClientResponse<List<PinCodeDetails>> GetPinCode(string UserId)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<PinCodeDetails>> CR = new ClientResponse<List<PinCodeDetails>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetPinCode(UserId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
     
            return CR;
        }
        /* Get Retailer Details by mobile number */

        public ClientResponse<RetailerDetailsForPioneerList> GetRetailerDetailsForPioneer(string type, string MobileNo)
        {
           
            // Not the same lookup as GetRetailerDetails above: this calls the AddRetailerModel
            // overload taking type and MobileNo and returns a single RetailerDetailsForPioneerList
            // object rather than a paged list.
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerDetailsForPioneerList> CR = new ClientResponse<RetailerDetailsForPioneerList>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetRetailerDetails(type, MobileNo);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
          
            return CR;
        }

        /// <summary>
        /// PAN number check; the value is forwarded as typed, so casing or whitespace
        /// normalisation, if any, happens in AddRetailerModel.CheckPANCardNo.
        /// </summary>
        public ClientResponse<CheckPANCardNoList> CheckPANCardNo(string PANCardNo)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<CheckPANCardNoList> CR = new ClientResponse<CheckPANCardNoList>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.CheckPANCardNo(PANCardNo);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }

        /// <summary>
        /// Two separate steps: the caller is first authenticated from the request, and only then is
        /// the retailer identified by MobileNo checked by AddRetailerModel.RetailerAuthentication.
        /// </summary>
        public ClientResponse<AuthenticateRetailer> RetailerAuthentication(string MobileNo)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<AuthenticateRetailer> CR = new ClientResponse<AuthenticateRetailer>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.RetailerAuthentication(MobileNo);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }

        /// <summary>
        /// Contest duration list with no inputs; RetailerModel.GetDurationThreeDContest supplies
        /// all rows.
        /// </summary>
        public ClientResponse<List<DurationThreeDContestEntity>> GetDurationThreeDContest()
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<DurationThreeDContestEntity>> CR = new ClientResponse<List<DurationThreeDContestEntity>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetDurationThreeDContest();

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
         
            return CR;
        }
        /// <summary>
        /// Questions for one contest program, selected by the integer ProgramId.
        /// </summary>
        public ClientResponse<List<QuestionThreeDContestEntity>> GetQuestionThreeDContest(int ProgramId)
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<QuestionThreeDContestEntity>> CR = new ClientResponse<List<QuestionThreeDContestEntity>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetQuestionThreeDContest(ProgramId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
          
            return CR;
        }
        /// <summary>
        /// Takes UserID as a string, unlike the long UserID of the paged list methods, and forwards
        /// it to RetailerModel.GetResponseThreeDContest as is.
        /// </summary>
        public ClientResponse<List<ResponseThreeDContestEntity>> GetResponseThreeDContest(string UserID)
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<ResponseThreeDContestEntity>> CR = new ClientResponse<List<ResponseThreeDContestEntity>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetResponseThreeDContest(UserID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        public ClientResponse<List<RoundCalculatedPointsEntity>> GetRoundCalculatedPointsList(string Retailer_Id, int ProgramId)
        {

            // Points come from RoundCalculatedPointsModel, a model used nowhere else in this
            // class, filtered by Retailer_Id and ProgramId.
            RoundCalculatedPointsModel Retailer = new RoundCalculatedPointsModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RoundCalculatedPointsEntity>> CR = new ClientResponse<List<RoundCalculatedPointsEntity>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRoundCalculatedPointsList(Retailer_Id, ProgramId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Returns a decimal payload; on rejection nothing assigns it, so callers must read the
        /// response code or message before treating the decimal as a result.
        /// </summary>
        public ClientResponse<decimal> InsertResponseThreeDContest(InsertThreeDContestEntity model)
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<decimal> CR = new ClientResponse<decimal>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.InsertResponseThreeDContest(model);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
          
            return CR;
        }

        /// <summary>
        /// Contest upload keyed by a string RetailerID, unlike UploadDocuments which takes a
        /// numeric UserID; the stream is again handed over unread.
        /// </summary>
        public ClientResponse<string> UploadDocumentThreeDContest(string RetailerID, Stream Image)
        {
            
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.UploadDocumentThreeDContest(RetailerID, Image);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// The service name ends in Status while the model method is GetSIOThreeDContestEnable; the
        /// int UserID passes through unchanged.
        /// </summary>
        public ClientResponse<List<GetSIOThreeDContestEnableStatus>> GetSIOThreeDContestEnableStatus(int UserID)
        {
           
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<GetSIOThreeDContestEnableStatus>> CR = new ClientResponse<List<GetSIOThreeDContestEnableStatus>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetSIOThreeDContestEnable(UserID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
           
            return CR;
        }
        /// <summary>
        /// Both dates are strings passed without parsing, so their expected format and any range
        /// check belong to RetailerModel.GetRootID.
        /// </summary>
        public ClientResponse<List<RootsEntity>> GetRootID(string fromDate, string toDate)
        {
           
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RootsEntity>> CR = new ClientResponse<List<RootsEntity>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRootID(fromDate, toDate);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        public ClientResponse<RetailerMasterCheckMobile> CheckRetailerMasterMobileExists(string mobile)
        {
            // Logged before authentication, so rejected calls are recorded too; a null mobile
            // simply adds nothing to the message, since string concatenation treats null as empty.
            log.Info("CheckRetailerMasterMobileExists mobile : " + mobile);

            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerMasterCheckMobile> CR = new ClientResponse<RetailerMasterCheckMobile>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // The master-record mobile check lives on RetailerModel, not on AddRetailerModel
                // like IsRetailerMobileExist.
                CR = Retailer.CheckRetailerMasterMobileExists(mobile);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        public ClientResponse<string> CheckPincodeExists(int pincode)
        {
            // The int pin code is formatted into the log line by concatenation, before any
            // authentication.
            log.Info("Check pincode : " + pincode);

            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // The existence answer is the model's string payload, not a bool.
                CR = Retailer.CheckPincodeExists(pincode);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        public ClientResponse<RetailerDocDetails> UploadRetailerDocuments(string mobile, int docType, Stream image)
        {
            // Logs only a fixed marker; neither the mobile, the docType nor the stream is written
            // to the log.
            log.Info("UploadRetailerDocuments");


            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerDocDetails> CR = new ClientResponse<RetailerDocDetails>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // The model is created inline and only after authentication succeeds; docType is
                // an int whose meaning is defined by AddRetailerModel.UploadRetailerDocuments.
                CR = new AddRetailerModel().UploadRetailerDocuments(mobile, docType, image); 
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Parameterless list of GovernmentProof entries from RetailerModel.
        /// </summary>
        public ClientResponse<List<GovernmentProof>> GetGovernmentProof()
        {

            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<GovernmentProof>> CR = new ClientResponse<List<GovernmentProof>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = Retailer.GetGovernmentProof();
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// The code string selects which approval statuses
        /// RetailerModel.GetRetailerStatusForApproval returns.
        /// </summary>
        public ClientResponse<List<RetailerStatus>> GetRetailerStatusForApproval(string code)
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerStatus>> CR = new ClientResponse<List<RetailerStatus>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRetailerStatusForApproval(code);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Create-or-update for the retailer master record, separate from AddUpdateRetailer; the
        /// entity goes whole to AddRetailerModel.AddUpdateRetailerMaster.
        /// </summary>
        public ClientResponse<string> AddUpdateRetailerMaster(AddRetailerMasterEntity _AE)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.AddUpdateRetailerMaster(_AE);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Bool payload: a rejected call carries no assigned value, so a false payload cannot on
        /// its own be read as "verification not updated"; the response code tells the cases apart.
        /// </summary>
        public ClientResponse<bool> UpdateProfileVerificationDetails(RetailerProfileVerificationEntity updateRetailerProfile)
        {

            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<bool> CR = new ClientResponse<bool>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.UpdateProfileVerificationDetails(updateRetailerProfile);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Looks up master records by primary mobile number and can return several, hence the list
        /// of RetailerMasterROOTID.
        /// </summary>
        public ClientResponse<List<RetailerMasterROOTID>> GetRetailerInfoByMobileNumber(string PrimaryMobileNumber)
        {
            
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerMasterROOTID>> CR = new ClientResponse<List<RetailerMasterROOTID>>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRetailerInfoByMobileNumber(PrimaryMobileNumber);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Master-record detail for one RetailerID, distinct from GetRetailerData which returns the
        /// AddRetailerEntity shape.
        /// </summary>
        public ClientResponse<RetailerMasterDetails> GetRetailerMasterDetails(string RetailerID)
        {
            
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerMasterDetails> CR = new ClientResponse<RetailerMasterDetails>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetRetailerMasterDetails(RetailerID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Parameterless fetch of the AppFields definition built by AddRetailerModel.
        /// </summary>
        public ClientResponse<AppFields> GetAppFields()
        {
            
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<AppFields> CR = new ClientResponse<AppFields>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetAppFields();

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Uniqueness check where the int fieldType picks which document field fieldValue is
        /// compared against; the mapping lives in the model.
        /// </summary>
        public ClientResponse<RetailerDocumentUnique> CheckRetailerDocumentUnique(int fieldType, string fieldValue)
        {
            
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerDocumentUnique> CR = new ClientResponse<RetailerDocumentUnique>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.CheckRetailerDocumentUnique(fieldType, fieldValue);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// The change request object is forwarded whole; the string result is whatever
        /// AddRetailerModel.PreferredDistributorChangeRequest reports.
        /// </summary>
        public ClientResponse<string> PreferredDistributorChangeRequest(PreDistRequest PreDistRequest)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
         
                   CR = RetailerM.PreferredDistributorChangeRequest(PreDistRequest);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Cancels a master request by string RetailerID through the model's
        /// CancleRetailerMasterRequest, spelled as it stands.
        /// </summary>
        public ClientResponse<string> CancleRetailerMasterRequest(string RetailerID)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.CancleRetailerMasterRequest(RetailerID);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// First of a group guarded twice: after the authentication result passes,
        /// Utility.AuthenticateUserLogin is also asked about the same request before any model
        /// work.
        /// </summary>
        public ClientResponse<Response> TransactionSalesReturn(TxtDetails model)
        {
            
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<Response> CR = new ClientResponse<Response>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // Both gates read the same IncomingRequest; the model runs only when each of them
                // succeeds.
                if(Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().TransactionSalesReturn(model);
                }
                else
                {
                    // Unlike a first-gate rejection, this branch sets both the code,
                    // UserNotRegistered, and a fixed message, so clients can tell the two failures
                    // apart by code.
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Double-gated lookup of farmer data by mobile number through
        /// RetailerModel.FetchFarmerDetailsMobileNo.
        /// </summary>
        public ClientResponse<Data> FetchFarmerDetailsMobileNo(string mobileNo)
        {

            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<Data> CR = new ClientResponse<Data>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().FetchFarmerDetailsMobileNo(mobileNo);
                }
                else
                {
                    // A caller who passes the first gate but fails the login check gets
                    // UserNotRegistered with the fixed register-and-retry text.
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Double-gated status check taking an int segmentID and a string retailerID; the payload
        /// type is the stored-procedure result class returned by the model.
        /// </summary>
        public ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result> GetRetailerAcreNextEnableStatus(int segmentID,string retailerID)
        {

            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result> CR = new ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    // Arguments are forwarded in the same order as the service signature:
                    // segmentID first, then retailerID.
                    CR = new RetailerModel().GetRetailerAcreNextEnableStatus(segmentID,retailerID);
                }
                else
                {
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Double-gated, parameterless product list; the model call is reached only after both
        /// checks succeed.
        /// </summary>
        public ClientResponse<List<AcreProduct>> GetAcreNextProduct()
        {

            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<AcreProduct>> CR = new ClientResponse<List<AcreProduct>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().GetAcreNextProduct();
                }
                else
                {
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Double-gated quiz fetch; QuizID and RetailerId pass straight to
        /// RetailerModel.GetQuizDetails.
        /// </summary>
        public ClientResponse<List<QuizDetails>> GetQuizDetails(int QuizID, string RetailerId)
        {

            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<QuizDetails>> CR = new ClientResponse<List<QuizDetails>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().GetQuizDetails(QuizID, RetailerId);
                }
                else
                {
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Double-gated quiz check keyed by Mobile; the model decides what a retailer must satisfy,
        /// the wrapper only controls whether it is asked.
        /// </summary>
        public ClientResponse<List<QuizAuthenticate>> GetQuizAuthenticate(string Mobile)
        {
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<QuizAuthenticate>> CR = new ClientResponse<List<QuizAuthenticate>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().GetQuizAuthenticate(Mobile);
                }
                else
                {
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Double-gated write of quiz answers; a rejection at either gate means the answers never
        /// reach RetailerModel.InsertQuizAnswers.
        /// </summary>
        public ClientResponse<QuizResponse> InsertQuizAnswers(QuizQuestionAnswers model)
        {
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<QuizResponse> CR = new ClientResponse<QuizResponse>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                if (Utility.AuthenticateUserLogin(WebOperationContext.Current.IncomingRequest))
                {
                    CR = new RetailerModel().InsertQuizAnswers(model);
                }
                else
                {
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.UserNotRegistered;
                    CR.ResponseMessage = "Invalid user, Please register and try again";
                }

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Single-gated, unlike the quiz group: only the authentication result is checked before
        /// RetailerModel.GetSubTerritoryByPincode runs.
        /// </summary>
        public ClientResponse<List<SubTerritoryByPincode>> GetSubTerritoryByPincode(string PinCode)
        {
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<SubTerritoryByPincode>> CR = new ClientResponse<List<SubTerritoryByPincode>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // The pin code stays a string here, unlike GetPincodeData and CheckPincodeExists,
                // which take numeric values.
                CR = new RetailerModel().GetSubTerritoryByPincode(PinCode);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// Second step of a pin-code-to-distributor chain: the sub-territory codes returned by
        /// GetSubTerritoryByPincode are the input this method expects.
        /// </summary>
        public ClientResponse<List<DistributorList>> GetDistributorListBySubTerritoryCode(string SubTerritoryCode)
        {
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<DistributorList>> CR = new ClientResponse<List<DistributorList>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = new RetailerModel().GetDistributorListBySubTerritoryCode(SubTerritoryCode);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /* Retailer List ( with My Territory ) Three D Contest  */
        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsThreeDContest(long UserID, int PageIndex, int ProgramId)
        {
            // Paged list narrowed by contest program: same UserID and PageIndex as
            // GetRetailerDetails, plus ProgramId.
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerEntity>> CR = new ClientResponse<List<RetailerEntity>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRetailerDetailsThreeDContest(UserID, PageIndex, ProgramId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
         
            return CR;
        }

        public ClientResponse<List<RetailerEntity>> GetRetailerDetailsForSearchThreeDContest(long UserID, string SearchFilter, int PageIndex, int ProgramId)
        {
            // Search plus contest variant, forwarding all four arguments in signature order to
            // RetailerModel.GetRetailerDetailsSeachThreeDContest.
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<RetailerEntity>> CR = new ClientResponse<List<RetailerEntity>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.GetRetailerDetailsSeachThreeDContest(UserID, SearchFilter, PageIndex, ProgramId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            
            return CR;
        }

        /// <summary>
        /// The whole WhatsApp update entity goes to AddRetailerModel.UpdateRetailerWhatsApp.
        /// </summary>
        public ClientResponse<string> UpdateRetailerWhatsApp(RetailerWhatsUpEntiry _AE)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.UpdateRetailerWhatsApp(_AE);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// The service name has Points while the model method is TransferPointToPayback; the
        /// transfer request object is forwarded untouched.
        /// </summary>
        public ClientResponse<string> TransferPointsToPayback(TransferPointsToPayback point)
        {
           
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.TransferPointToPayback(point);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Uses the same TransferPointsToPayback request type as the Payback transfer; only the
        /// model method differs, so a field added to that type reaches both paths.
        /// </summary>
        public ClientResponse<string> TransferPointsToZillion(TransferPointsToPayback point)
        {

            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.TransferPointsToZillion(point);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }
        /// <summary>
        /// The Type string selects which document URL AddRetailerModel.GetDocumentUrl returns as
        /// the string payload.
        /// </summary>
        public ClientResponse<string> GetDocumentUrl(string Type)
        {

            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = RetailerM.GetDocumentUrl(Type);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// Three arguments in signature order: the retailer, an int ValueType saying which kind of
        /// value is checked, and the Value itself.
        /// </summary>
        public ClientResponse<CheckGooglePayUPIEntity> CheckGooglePayUPI(string Retailer_ID,int ValueType,string Value)
        {

            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<CheckGooglePayUPIEntity> CR = new ClientResponse<CheckGooglePayUPIEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
              
                CR = RetailerM.CheckGooglePayUPI(Retailer_ID,ValueType,Value);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }
            return CR;
        }

        /// <summary>
        /// The chart methods name the context type fully, but it is the same WebOperationContext
        /// used elsewhere, so authentication behaves identically.
        /// </summary>
        public ClientResponse<List<CPBusinessEntity>> CPBussinessPieChart(string Retailer_ID,string Year)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<CPBusinessEntity>> CR = new ClientResponse<List<CPBusinessEntity>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                // Service name CPBussinessPieChart maps to the model's
                // GetCPBusinessPieChartDetails; Year stays a string.
                CR = RetailerM.GetCPBusinessPieChartDetails(Retailer_ID, Year);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }

        /// <summary>
        /// Bar-chart variant adding GroupName, forwarded with Retailer_ID and Year to
        /// GetCPBusinessBarChartDetails.
        /// </summary>
        public ClientResponse<CPBusinessBarChartEntity> CPBussinessBarChart(string Retailer_ID, string Year,string GroupName)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<CPBusinessBarChartEntity> CR = new ClientResponse<CPBusinessBarChartEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetCPBusinessBarChartDetails(Retailer_ID, Year,GroupName);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }
        /// <summary>
        /// Payload is a list of nullable ints, so entries may be null and consumers of the year
        /// list must allow for that.
        /// </summary>
        public ClientResponse<List<int?>> GetYearCPDashboard()
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<int?>> CR = new ClientResponse<List<int?>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetYearCPDashboard();
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }
        /// <summary>
        /// The enrollment entity goes whole to AddRetailerModel.RetailAuditRetailerEnrollment; the
        /// string result comes from the model.
        /// </summary>
        public ClientResponse<string> RetailAuditRetailerEnrollment(RetailAuditRetailerEnrollment RetailAuditEnrollment)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.RetailAuditRetailerEnrollment(RetailAuditEnrollment);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }

        /// <summary>
        /// Named as a date-of-birth check but returns a PanCardStatus payload built by
        /// AddRetailerModel.CheckRetailerDOBValid.
        /// </summary>
        public ClientResponse<PanCardStatus> CheckRetailerDOBValid(string retailerId)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<PanCardStatus> CR = new ClientResponse<PanCardStatus>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.CheckRetailerDOBValid(retailerId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }
        /// <summary>
        /// Returns MyPenDetails, the type named as it stands, from
        /// AddRetailerModel.MyPanCardDetails for one retailerId.
        /// </summary>
        public ClientResponse<MyPenDetails> MyPanCardDetails(string retailerId)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<MyPenDetails> CR = new ClientResponse<MyPenDetails>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.MyPanCardDetails(retailerId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;

        }
        /// <summary>
        /// Date-of-birth update on the master record through
        /// AddRetailerModel.UpdateDOBRetailerMaster.
        /// </summary>
        public ClientResponse<string> UpdateDOBRetailerMaster(RetailerMasterDOBEntity model)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.UpdateDOBRetailerMaster(model);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }

        /// <summary>
        /// Returns the state names as plain strings for the given retailerId.
        /// </summary>
        public ClientResponse<List<string>> GetStateNameFarmerDataCollection(string retailerId)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<List<string>> CR = new ClientResponse<List<string>>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetStateNameFarmerDataCollection(retailerId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }
        /// <summary>
        /// Create-or-update for farmer records; the FarmerEntity is forwarded whole to
        /// AddRetailerModel.AddUpdateFarmerDetails.
        /// </summary>
        public ClientResponse<string> AddUpdateFarmerDetails(FarmerEntity farmerDetails)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.AddUpdateFarmerDetails(farmerDetails);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }
        /// <summary>
        /// Dashboard payload for one retailerId, assembled entirely by
        /// AddRetailerModel.GetCEPDashboard.
        /// </summary>
        public ClientResponse<CEPDashboard> GetCEPDashboard(string retailerId)
        {
            AddRetailerModel RetailerM = new AddRetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(System.ServiceModel.Web.WebOperationContext.Current.IncomingRequest);
            ClientResponse<CEPDashboard> CR = new ClientResponse<CEPDashboard>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = RetailerM.GetCEPDashboard(retailerId);
            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }

        /* Retailer Display Contest */
        public ClientResponse<RetailerContestEntity> GetRetailerDisplayContest(string RetailerId)
        {
            // Display contest data for one RetailerId from
            // RetailerModel.GetRetailerDisplayContest.
            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<RetailerContestEntity> CR = new ClientResponse<RetailerContestEntity>();

            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {
                CR = Retailer.GetRetailerDisplayContest(RetailerId);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }
    
        /// <summary>
        /// String-result write of a display contest response; the entity goes whole to
        /// RetailerModel.InsertResponseDisplayContest.
        /// </summary>
        public ClientResponse<string> InsertResponseDisplayContest(InsertDisplayContestEntity model)
        {

            RetailerModel Retailer = new RetailerModel();
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();
            if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
            {

                CR = Retailer.InsertResponseDisplayContest(model);

            }
            else
            {
                CR.ResponseMessage = _UE.ResponseMessage;
            }

            return CR;
        }

        /// <summary>
        /// Unlike the other methods, the response is built here: Success with the file name as
        /// payload, the authentication code and message on rejection, or Error with the exception
        /// message.
        /// </summary>
        public ClientResponse<string> UploadRetailerCommonDocuments(UploadRetailerDocumentRequest request)
        {
            ClientResponse<UserEntity> _UE = Utility.AuthenticateUserdetail(WebOperationContext.Current.IncomingRequest);
            ClientResponse<string> CR = new ClientResponse<string>();

            // Everything, including the authentication branch, sits inside the try, so any failure
            // below becomes an Error response instead of propagating to WCF.
            try
            {
                // Despite its name, base64File holds the file name from the request and content
                // holds the base64 text; a null request leaves both null, and the Path calls below
                // then throw into the catch.
                string base64File = request?.FileName;
                string content = request?.Base64File;

                if (_UE != null && _UE.ResponseCode == RalteVio.Entities.Enums.ResponseCode.Success)
                {                    
                    string tempFolder = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "RetailerDocuments/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    // The folder is created on first use; CreateDirectory also builds missing
                    // parent folders.
                    if (!Directory.Exists(tempFolder)) Directory.CreateDirectory(tempFolder);

                    // Path.GetFileName keeps only the last path segment, so a name like
                    // "docs/a.pdf" is written as "a.pdf" in the temp folder; a file of the same
                    // name already there gets overwritten.
                    string tempFilePath = Path.Combine(tempFolder, Path.GetFileName(base64File));
                    // The format check runs on the name before any decoding or writing, so a
                    // rejected name never reaches disk; the exception it raises ends in the catch
                    // with the message "Invalid file format."
                    if (!AddRetailerModel.IsImageOrPdf(base64File, true))
                        throw new InvalidDataException("Invalid file format.");
                    // Strips a data-URI prefix by keeping the text after the first comma, e.g.
                    // "data:...;base64,AAAA" becomes "AAAA"; text containing more commas keeps
                    // only the part between the first and second.
                    if (content.Contains(","))
                        content = content.Split(',')[1];

                    // Convert.FromBase64String throws FormatException on malformed input, which
                    // the catch turns into an Error response before any file is written.
                    byte[] fileBytes = Convert.FromBase64String(content);
                    File.WriteAllBytes(tempFilePath, fileBytes);

                    // The remote folder path combines a fixed prefix, the Environment app setting
                    // and "RetailerDocuments", so different environments upload to different
                    // folders.
                    string folderName = "ROOTS_RET_EMP_WCF/" + System.Configuration.ConfigurationManager.AppSettings["Environment"] + "/RetailerDocuments";                    
                    // The async upload runs on the thread pool and is waited on synchronously;
                    // GetAwaiter().GetResult() rethrows the original exception rather than an
                    // AggregateException, so the catch sees its real message.
                    string uploadStatus = System.Threading.Tasks.Task.Run(async () =>
                    {
                        return await HttpClientHelper.UploadFileAsync(System.Configuration.ConfigurationManager.AppSettings["IAG_API_BaseUrl"] + "api/File/upload?folderName=" + folderName, tempFilePath);
                    }).GetAwaiter().GetResult();

                    // Success is judged only by the returned text: lowering it first means
                    // "Successfully" and "successfully" both pass, and any other reply counts as
                    // failure.
                    if (!uploadStatus.ToLower().Contains("successfully"))
                        throw new Exception("File upload failed.");

                    // The local copy is removed only after a confirmed upload; when an exception
                    // is thrown above, the file stays in the temp folder.
                    if (File.Exists(tempFilePath))
                    {
                        File.Delete(tempFilePath);
                    }
                   
                    CR.ResponseMessage = "Success";
                    // The payload returned is the file name as the request supplied it, not the
                    // remote location it was uploaded to.
                    CR.Response = base64File;
                    CR.IsStatus = true;
                    CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                }
                else
                {
                    // This rejection path sets the status flag and copies the response code as
                    // well as the message, more than the other methods do.
                    CR.IsStatus = false;
                    CR.ResponseMessage = _UE.ResponseMessage;
                    CR.ResponseCode = _UE.ResponseCode;
                }
            }
            catch (Exception ex)
            {
                // The full exception, with stack trace, goes to the log, while the caller sees
                // only ex.Message below.
                log.Error("UploadRetailerCommonDocuments Error : " + ex);

                CR.IsStatus = false;
                CR.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Error;
                CR.ResponseMessage = ex.Message;
                // The payload is cleared so an error response never carries a file name.
                CR.Response = null;
            }

            return CR;
        }

        /// <summary>
        /// Logger named after the declaring class via reflection; static, so every instance and
        /// every call shares this one logger.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
    }
}
