/*
 * Defines the largest contract in the service, covering retailer onboarding and master data,
 * document and image uploads, pincode, territory and distributor lookups, and uniqueness checks on
 * mobile, PAN and document values. It also covers contest and quiz flows, point transfers, farmer
 * data and dashboard charts. Every operation is a WCF REST endpoint whose JSON response sits in
 * ClientResponse. GETs take all inputs from the query string. Most POSTs take one bare JSON object
 * as the body. The three Stream uploads take their ids from the query string and the raw body as
 * the file. One POST takes only a query value.
 */
using DataLayer;
using RalteVio.Entities;
using RalteVio.Entities.ServiceEntities;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace TelteRex
{
    [ServiceContract]
    public interface IRetailer
    {
        /// <summary>
        /// UserID binds to long and PageIndex to int; the caller passes no page size.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetails/?UserID={UserID}&PageIndex={PageIndex}")]
        ClientResponse<List<RetailerEntity>> GetRetailerDetails(long UserID, int PageIndex);

        /// <summary>
        /// AddUpdateRetailer and UpdateRetailer share AddRetailerEntity as the body and differ only
        /// by route, and GetRetailerData returns that same type, so a read-then-post round trip
        /// keeps one shape.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddUpdateRetailer/")]
        ClientResponse<string> AddUpdateRetailer(AddRetailerEntity _AE);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateRetailer/")]
        ClientResponse<string> UpdateRetailer(AddRetailerEntity _AE);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerData/?RetailerID={RetailerID}")]
        ClientResponse<AddRetailerEntity> GetRetailerData(string RetailerID);

        /// <summary>
        /// RetailerID is a string key here, separate from the long UserID used by the list routes.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDocument/?RetailerID={RetailerID}")]
        ClientResponse<List<DocumentEntity>> GetRetailerDocument(string RetailerID);

        /// <summary>
        /// The image arrives as the raw request body Stream, unaffected by the JSON request format,
        /// while UserID comes from the query string and must convert to a long.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UploadDocuments/?UserID={UserID}")]
        ClientResponse<string> UploadDocuments(long UserID, Stream Image);

        /// <summary>
        /// This parameterless GET returns one DropDownEntity object rather than a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDropDownList/")]
        ClientResponse<DropDownEntity> GetDropDownList();

        /// <summary>
        /// Both pincode and User_ID bind to long, so leading zeros are lost in conversion; for
        /// example, 012345 arrives as 12345.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPincodeData/?pincode={pincode}&User_ID={User_ID}")]
        ClientResponse<PinCodeEntity> GetPincodeData(long pincode, long User_ID);

        /// <summary>
        /// The existence check comes back as a string rather than a bool, and
        /// IsPesticideNumberExist below follows the same pattern.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "IsRetailerMobileExist/?MobileNo={MobileNo}")]
        ClientResponse<string> IsRetailerMobileExist(string MobileNo);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "IsPesticideNumberExist/?pesticideNumber={pesticideNumber}")]
        ClientResponse<string> IsPesticideNumberExist(string pesticideNumber);

        /// <summary>
        /// LoginID is an int here but a string in GetTerryCodeRetailer, so the same query key
        /// converts differently per route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPinCodeByRetailer/?LoginID={LoginID}")]
        ClientResponse<List<getPinCodeEntitiy>> GetPinCodeByRetailer(int LoginID);

        /// <summary>
        /// The JSON serializer writes this dictionary as an array of Key/Value objects, not as a
        /// single JSON object with named properties.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetTerryCodeRetailer/?LoginID={LoginID}")]
        ClientResponse<Dictionary<string, string>> GetTerryCodeRetailer(string LoginID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerSpecificDetails/?UserId={UserId}")]
        ClientResponse<List<RetailerDetails>> GetRetailerSpecificDetails(string UserId);

        /// <summary>
        /// Tagging posts a bare AddRetailerTaggingEntity, and GetRetailerForContributor returns
        /// RetailerContributorTag items for a string UserId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddTagRetailer/")]
        ClientResponse<string> AddTagRetailer(AddRetailerTaggingEntity _AE);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerForContributor/?UserId={UserId}")]
        ClientResponse<List<RetailerContributorTag>> GetRetailerForContributor(string UserId);

        /// <summary>
        /// The body is a single TagLocationOfRetailer object posted bare, and the result is a plain
        /// string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "RetailerLocation/")]
        ClientResponse<string> RetailerLocation(TagLocationOfRetailer clsTagLocationOfRetailer);

        /// <summary>
        /// Uses the same long and int bindings as GetRetailerDetails plus a free-text SearchFilter;
        /// an absent filter arrives as null.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetailsForSearch/?UserID={UserID}&SearchFilter={SearchFilter}&PageIndex={PageIndex}")]
        ClientResponse<List<RetailerEntity>> GetRetailerDetailsForSearch(long UserID, string SearchFilter, int PageIndex);

        /// <summary>
        /// GetPinCode takes a string UserId while GetPinCodeByRetailer takes an int LoginID, and
        /// the two return different element types.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetPinCode/?UserId={UserId}")]
        ClientResponse<List<PinCodeDetails>> GetPinCode(string UserId);

        /// <summary>
        /// Both type and MobileNo stay strings from the query string, and the result is a single
        /// RetailerDetailsForPioneerList.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetailsForPioneer/?type={type}&MobileNo={MobileNo}")]
        ClientResponse<RetailerDetailsForPioneerList> GetRetailerDetailsForPioneer(string type, string MobileNo);

        /// <summary>
        /// The PAN number here and the mobile number in RetailerAuthentication are plain strings,
        /// so the contract enforces no format on either.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckPANCardNo/?PANCardNo={PANCardNo}")]
        ClientResponse<CheckPANCardNoList> CheckPANCardNo(string PANCardNo);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "RetailerAuthentication/?MobileNo={MobileNo}")]
        ClientResponse<AuthenticateRetailer> RetailerAuthentication(string MobileNo);

        /// <summary>
        /// Several routes share the ThreeDContest naming: durations take no input, questions take
        /// an int ProgramId, responses take a string UserID, and points take a retailer id with
        /// ProgramId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDurationThreeDContest/")]
        ClientResponse<List<DurationThreeDContestEntity>> GetDurationThreeDContest();

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetQuestionThreeDContest/?ProgramId={ProgramId}")]
        ClientResponse<List<QuestionThreeDContestEntity>> GetQuestionThreeDContest(int ProgramId);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetResponseThreeDContest/?UserID={UserID}")]
        ClientResponse<List<ResponseThreeDContestEntity>> GetResponseThreeDContest(string UserID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRoundCalculatedPointsList/?Retailer_Id={Retailer_Id}&ProgramId={ProgramId}")]
        ClientResponse<List<RoundCalculatedPointsEntity>> GetRoundCalculatedPointsList(string Retailer_Id, int ProgramId);

        /// <summary>
        /// Answers with a decimal inside the wrapper rather than a string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertResponseThreeDContest/")]
        ClientResponse<decimal> InsertResponseThreeDContest(InsertThreeDContestEntity model);

        /// <summary>
        /// Follows the same raw Stream upload pattern as UploadDocuments, but is keyed by a string
        /// RetailerID instead of a long UserID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UploadDocumentThreeDContest/?RetailerID={RetailerID}")]
        ClientResponse<string> UploadDocumentThreeDContest(string RetailerID, Stream Image);

        /// <summary>
        /// UserID is an int here, unlike the string UserID of GetResponseThreeDContest, so
        /// non-numeric ids fail conversion on this route.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSIOThreeDContestEnableStatus/?UserID={UserID}")]
        ClientResponse<List<GetSIOThreeDContestEnableStatus>> GetSIOThreeDContestEnableStatus(int UserID);

        /// <summary>
        /// fromDate and toDate stay strings, so the contract neither parses nor checks them as
        /// dates.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRootID/?fromDate={fromDate}&toDate={toDate}")]
        ClientResponse<List<RootsEntity>> GetRootID(string fromDate, string toDate);

        /// <summary>
        /// This check returns a structured result, whereas CheckPincodeExists below returns a
        /// string for an int pincode, which drops any leading zeros.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckRetailerMasterMobileExists/?mobile={mobile}")]
        ClientResponse<RetailerMasterCheckMobile> CheckRetailerMasterMobileExists(string mobile);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckPincodeExists/?pincode={pincode}")]
        ClientResponse<string> CheckPincodeExists(int pincode);

        /// <summary>
        /// The mobile number and an int docType come from the query string, the file is the raw
        /// body Stream, and the result is RetailerDocDetails rather than a string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UploadRetailerDocuments/?mobile={mobile}&docType={docType}")]
        ClientResponse<RetailerDocDetails> UploadRetailerDocuments(string mobile, int docType, Stream image);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetGovernmentProof/")]
        ClientResponse<List<GovernmentProof>> GetGovernmentProof();

        /// <summary>
        /// The code is a free query string, and the result is a list even for one code.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerStatusForApproval/?code={code}")]
        ClientResponse<List<RetailerStatus>> GetRetailerStatusForApproval(string code);

        /// <summary>
        /// Posts AddRetailerMasterEntity, a different body type from AddUpdateRetailer's
        /// AddRetailerEntity, so the two routes are not interchangeable.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddUpdateRetailerMaster/")]
        ClientResponse<string> AddUpdateRetailerMaster(AddRetailerMasterEntity _AE);

        /// <summary>
        /// Returns a bool inside the wrapper, unlike most POSTs here, which return a string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateProfileVerificationDetails/")]
        ClientResponse<bool> UpdateProfileVerificationDetails(RetailerProfileVerificationEntity updateRetailerProfile);

        /// <summary>
        /// Returns a list of RetailerMasterROOTID items for one mobile number, while
        /// GetRetailerMasterDetails below returns one object for a string RetailerID.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerInfoByMobileNumber/?PrimaryMobileNumber={PrimaryMobileNumber}")]
        ClientResponse<List<RetailerMasterROOTID>> GetRetailerInfoByMobileNumber(string PrimaryMobileNumber);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerMasterDetails/?RetailerID={RetailerID}")]
        ClientResponse<RetailerMasterDetails> GetRetailerMasterDetails(string RetailerID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetAppFields/")]
        ClientResponse<AppFields> GetAppFields();

        /// <summary>
        /// fieldType must parse as an int, while fieldValue can be any string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckRetailerDocumentUnique/?fieldType={fieldType}&fieldValue={fieldValue}")]
        ClientResponse<RetailerDocumentUnique> CheckRetailerDocumentUnique(int fieldType, string fieldValue);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "PreferredDistributorChangeRequest/")]
        ClientResponse<string> PreferredDistributorChangeRequest(PreDistRequest PreDistRequest);

        /// <summary>
        /// This POST's only input is RetailerID from the query string; it declares no body
        /// parameter.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CancleRetailerMasterRequest/?RetailerID={RetailerID}")]
        ClientResponse<string> CancleRetailerMasterRequest(string RetailerID);

        /// <summary>
        /// Returns a Response object in the wrapper, and FetchFarmerDetailsMobileNo below returns a
        /// Data object for a string mobile number.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "TransactionSalesReturn/")]
        ClientResponse<Response> TransactionSalesReturn(TxtDetails model);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "FetchFarmerDetailsMobileNo/?mobileNo={mobileNo}")]
        ClientResponse<Data> FetchFarmerDetailsMobileNo(string mobileNo);

        /// <summary>
        /// segmentID binds to int and retailerID stays a string; the result is a single
        /// USP_GetRetailerAcreNextEnableStatus_Result, not a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerAcreNextEnableStatus/?segmentID={segmentID}&retailerID={retailerID}")]
        ClientResponse<USP_GetRetailerAcreNextEnableStatus_Result> GetRetailerAcreNextEnableStatus(int segmentID, string retailerID);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetAcreNextProduct/")]
        ClientResponse<List<AcreProduct>> GetAcreNextProduct();

        /// <summary>
        /// QuizID is an int and RetailerId a string; GetQuizAuthenticate looks up by mobile, and
        /// InsertQuizAnswers posts a QuizQuestionAnswers body and returns a QuizResponse.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetQuizDetails/?QuizID={QuizID}&RetailerId={RetailerId}")]
        ClientResponse<List<QuizDetails>> GetQuizDetails(int QuizID, string RetailerId);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetQuizAuthenticate/?Mobile={Mobile}")]
        ClientResponse<List<QuizAuthenticate>> GetQuizAuthenticate(string Mobile);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertQuizAnswers/")]
        ClientResponse<QuizResponse> InsertQuizAnswers(QuizQuestionAnswers model);

        /// <summary>
        /// The pincode stays a string here, so leading zeros survive, unlike the long and int
        /// pincodes elsewhere in this contract.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetSubTerritoryByPincode/?PinCode={PinCode}")]
        ClientResponse<List<SubTerritoryByPincode>> GetSubTerritoryByPincode(string PinCode);

        /// <summary>
        /// Returns the same DistributorList element type as GetDistributorListByPincode, keyed by a
        /// string sub-territory code.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDistributorListBySubTerritoryCode/?SubTerritoryCode={SubTerritoryCode}")]
        ClientResponse<List<DistributorList>> GetDistributorListBySubTerritoryCode(string SubTerritoryCode);

        /// <summary>
        /// These ThreeDContest variants of the retailer list and search routes add an int ProgramId
        /// to the same UserID, PageIndex and SearchFilter bindings.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetailsThreeDContest/?UserID={UserID}&PageIndex={PageIndex}&ProgramId={ProgramId}")]
        ClientResponse<List<RetailerEntity>> GetRetailerDetailsThreeDContest(long UserID, int PageIndex, int ProgramId);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDetailsForSearchThreeDContest/?UserID={UserID}&SearchFilter={SearchFilter}&PageIndex={PageIndex}&ProgramId={ProgramId}")]
        ClientResponse<List<RetailerEntity>> GetRetailerDetailsForSearchThreeDContest(long UserID, string SearchFilter, int PageIndex, int ProgramId);

        /// <summary>
        /// The body type RetailerWhatsUpEntiry is posted bare, and the result is a string.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateRetailerWhatsApp/")]
        ClientResponse<string> UpdateRetailerWhatsApp(RetailerWhatsUpEntiry _AE);

        /// <summary>
        /// Both transfer routes accept the same TransferPointsToPayback body type, so the payload
        /// shape is identical and only the route differs.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "TransferPointsToPayback/")]
        ClientResponse<string> TransferPointsToPayback(TransferPointsToPayback point);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "TransferPointsToZillion/")]
        ClientResponse<string> TransferPointsToZillion(TransferPointsToPayback point);

        /// <summary>
        /// Type is a free string, and the result comes back as a plain string in the wrapper.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetDocumentUrl/?Type={Type}")]
        ClientResponse<string> GetDocumentUrl(string Type);

        /// <summary>
        /// The three query values are a string retailer id, a ValueType that must parse as an int,
        /// and a string Value.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckGooglePayUPI/?Retailer_ID={Retailer_ID}&ValueType={ValueType}&Value={Value}")]
        ClientResponse<CheckGooglePayUPIEntity> CheckGooglePayUPI(string Retailer_ID, int ValueType, string Value);

        /// <summary>
        /// Year is a string in both chart routes, while GetYearCPDashboard returns years as
        /// nullable ints, so the two forms differ.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CPBussinessPieChart/?Retailer_ID={Retailer_ID}&Year={Year}")]
        ClientResponse<List<CPBusinessEntity>> CPBussinessPieChart(string Retailer_ID, string Year);

        /// <summary>
        /// The bar chart adds a GroupName filter to the pie chart's retailer and year inputs, and
        /// it returns one object instead of a list.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CPBussinessBarChart/?Retailer_ID={Retailer_ID}&Year={Year}&GroupName={GroupName}")]
        ClientResponse<CPBusinessBarChartEntity> CPBussinessBarChart(string Retailer_ID, string Year, string GroupName);

        /// <summary>
        /// The list elements are int?, so a null can appear in the JSON array.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetYearCPDashboard/")]
        ClientResponse<List<int?>> GetYearCPDashboard();

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "RetailAuditRetailerEnrollment/")]
        ClientResponse<string> RetailAuditRetailerEnrollment(RetailAuditRetailerEnrollment RetailAuditEnrollment);

        /// <summary>
        /// CheckRetailerDOBValid returns a PanCardStatus, and MyPanCardDetails below returns a
        /// MyPenDetails object, both for a string retailerId.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "CheckRetailerDOBValid/?retailerId={retailerId}")]
        ClientResponse<PanCardStatus> CheckRetailerDOBValid(string retailerId);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "MyPanCardDetails/?retailerId={retailerId}")]
        ClientResponse<MyPenDetails> MyPanCardDetails(string retailerId);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UpdateDOBRetailerMaster/")]
        ClientResponse<string> UpdateDOBRetailerMaster(RetailerMasterDOBEntity model);

        /// <summary>
        /// Returns a list of plain strings rather than entities, and AddUpdateFarmerDetails below
        /// posts one FarmerEntity.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetStateNameFarmerDataCollection/?retailerId={retailerId}")]
        ClientResponse<List<string>> GetStateNameFarmerDataCollection(string retailerId);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "AddUpdateFarmerDetails/")]
        ClientResponse<string> AddUpdateFarmerDetails(FarmerEntity farmerDetails);

        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetCEPDashboard/?retailerId={retailerId}")]
        ClientResponse<CEPDashboard> GetCEPDashboard(string retailerId);

        /// <summary>
        /// The display-contest read and insert use different types: RetailerContestEntity comes
        /// out, and InsertDisplayContestEntity goes in.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "GET", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "GetRetailerDisplayContest/?RetailerId={RetailerId}")]
        ClientResponse<RetailerContestEntity> GetRetailerDisplayContest(string RetailerId);

        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "InsertResponseDisplayContest/")]
        ClientResponse<string> InsertResponseDisplayContest(InsertDisplayContestEntity model);

        /// <summary>
        /// Unlike the Stream-based uploads above, this upload takes a bare JSON
        /// UploadRetailerDocumentRequest body, so any document content must be carried inside that
        /// JSON object.
        /// </summary>
        [OperationContract]
        [WebInvoke(Method = "POST", RequestFormat = WebMessageFormat.Json, ResponseFormat = WebMessageFormat.Json, UriTemplate = "UploadRetailerCommonDocuments/")]
        ClientResponse<string> UploadRetailerCommonDocuments(UploadRetailerDocumentRequest request);
    }
}
