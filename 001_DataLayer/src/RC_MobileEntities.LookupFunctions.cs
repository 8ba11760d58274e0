/*
 * Exposes database stored procedures as typed methods on the Entity Framework DbContext, so
 * callers can run them without writing SQL. Every method follows one path: each argument is
 * wrapped in an ObjectParameter, with a typed null when the argument is missing, and the named
 * function import is then run through the underlying ObjectContext. Methods returning
 * ObjectResult<T> yield rows read into entity or scalar types, while those returning int yield the
 * affected-row count from the non-generic ExecuteFunction. A few methods also take caller-built
 * ObjectParameter objects that the procedure fills as output values. The methods share only the
 * context and need no particular call order.
 */
using DataLayer;
using RalteVio.Entities;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System;
using System.Data.Entity.Core.Objects;
using System;

namespace DataLayer
{
    public partial class RC_MobileEntities : DbContext
    {
        #region USP rewirte
        /// <summary>
        /// Runs USP_InsertProfileUpdate_PB_API_Response with seven inputs and returns the
        /// affected-row count reported by the database, not an identity or status code. Null
        /// strings and a null groupId reach the procedure as SQL NULL rather than being rejected
        /// here.
        /// </summary>
        public virtual int USP_InsertProfileUpdate_PB_API_Response(string retailer_id, string profileUpdateRequestXML, string profileUpdateResponseXML, string profileUpdateCode, string profileUpdateMessage, string createdby, Nullable<System.Guid> groupId)
        {
            // When the argument is null, the parameter is built from a CLR type instead of a
            // value, so Entity Framework still knows its type and sends NULL. A bare null value
            // would give the parameter no type to map. The same ternary is used for every argument
            // in this class.
            var retailer_idParameter = retailer_id != null ?
                        new ObjectParameter("Retailer_id", retailer_id) :
                        new ObjectParameter("Retailer_id", typeof(string));

            var profileUpdateRequestXMLParameter = profileUpdateRequestXML != null ?
                        new ObjectParameter("ProfileUpdateRequestXML", profileUpdateRequestXML) :
                        new ObjectParameter("ProfileUpdateRequestXML", typeof(string));

            var profileUpdateResponseXMLParameter = profileUpdateResponseXML != null ?
                        new ObjectParameter("ProfileUpdateResponseXML", profileUpdateResponseXML) :
                        new ObjectParameter("ProfileUpdateResponseXML", typeof(string));

            var profileUpdateCodeParameter = profileUpdateCode != null ?
                        new ObjectParameter("ProfileUpdateCode", profileUpdateCode) :
                        new ObjectParameter("ProfileUpdateCode", typeof(string));

            var profileUpdateMessageParameter = profileUpdateMessage != null ?
                        new ObjectParameter("ProfileUpdateMessage", profileUpdateMessage) :
                        new ObjectParameter("ProfileUpdateMessage", typeof(string));

            var createdbyParameter = createdby != null ?
                        new ObjectParameter("Createdby", createdby) :
                        new ObjectParameter("Createdby", typeof(string));

            // Nullable arguments are tested with HasValue, and the fallback type is the underlying
            // Guid rather than Guid?, because the parameter type must be a primitive the model can
            // map.
            var groupIdParameter = groupId.HasValue ?
                        new ObjectParameter("GroupId", groupId) :
                        new ObjectParameter("GroupId", typeof(System.Guid));


            // DbContext does not expose ExecuteFunction directly, so the context is cast to
            // IObjectContextAdapter to reach its ObjectContext. The string passed must match the
            // function import name in the model exactly, or the call throws at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertProfileUpdate_PB_API_Response", retailer_idParameter, profileUpdateRequestXMLParameter, profileUpdateResponseXMLParameter, profileUpdateCodeParameter, profileUpdateMessageParameter, createdbyParameter, groupIdParameter);
        }

        /// <summary>
        /// Returns the procedure's single-column result as a sequence of strings. Like every
        /// ObjectResult here, it can be enumerated only once, so callers needing the values twice
        /// should copy them into a list first.
        /// </summary>
        public virtual ObjectResult<string> USP_AuthenticateRetailer(string mobileNo)
        {
            var mobileNoParameter = mobileNo != null ?
                        new ObjectParameter("MobileNo", mobileNo) :
                        new ObjectParameter("MobileNo", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_AuthenticateRetailer", mobileNoParameter);
        }

        /// <summary>
        /// Runs spGetDistributorList_SIO for one territory code. A null code is sent as NULL, and
        /// how that is treated is left to the procedure.
        /// </summary>
        public virtual ObjectResult<spGetDistributorList_SIO_Result> spGetDistributorList_SIO(string territoryCode)
        {
            var territoryCodeParameter = territoryCode != null ?
                        new ObjectParameter("TerritoryCode", territoryCode) :
                        new ObjectParameter("TerritoryCode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorList_SIO_Result>("spGetDistributorList_SIO", territoryCodeParameter);
        }

        /// <summary>
        /// Calls the spGet_RoundCalculatedPoints import but reads its rows into
        /// USP_GetRoundCalculatedPoints_Result, the same type used by USP_GetRoundCalculatedPoints
        /// below. That works only while both procedures return columns matching that type.
        /// </summary>
        public virtual ObjectResult<USP_GetRoundCalculatedPoints_Result> spGet_RoundCalculatedPoints(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                        new ObjectParameter("RetailerId", retailerId) :
                        new ObjectParameter("RetailerId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRoundCalculatedPoints_Result>("spGet_RoundCalculatedPoints", retailerIdParameter);
        }

        /// <summary>
        /// Passes fourteen input values plus one caller-owned ObjectParameter, roundpoints, which
        /// is handed over unchanged. The caller must create it with the name and type the import
        /// declares, then read its Value after the call, once the procedure has set it. The int
        /// result is the affected-row count.
        /// </summary>
        public virtual int sp_InsertThreeDContest(string retailerID, string userID, Nullable<int> contestRound, Nullable<decimal> ansQ0, Nullable<int> ansQ1, Nullable<int> ansQ2, Nullable<int> ansQ3, Nullable<int> ansQ4, Nullable<int> ansQ5, string image_URL, string lat, string @long, Nullable<decimal> liquidation, ObjectParameter roundpoints, Nullable<int> programId)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            var userIDParameter = userID != null ?
                        new ObjectParameter("UserID", userID) :
                        new ObjectParameter("UserID", typeof(string));

            var contestRoundParameter = contestRound.HasValue ?
                        new ObjectParameter("ContestRound", contestRound) :
                        new ObjectParameter("ContestRound", typeof(int));

            // AnsQ0 is a decimal, while AnsQ1 to AnsQ5 are ints. Each typed null fallback follows
            // its own argument's type, so a missing AnsQ0 is sent as a decimal NULL.
            var ansQ0Parameter = ansQ0.HasValue ?
                        new ObjectParameter("AnsQ0", ansQ0) :
                        new ObjectParameter("AnsQ0", typeof(decimal));

            var ansQ1Parameter = ansQ1.HasValue ?
                        new ObjectParameter("AnsQ1", ansQ1) :
                        new ObjectParameter("AnsQ1", typeof(int));

            var ansQ2Parameter = ansQ2.HasValue ?
                        new ObjectParameter("AnsQ2", ansQ2) :
                        new ObjectParameter("AnsQ2", typeof(int));

            var ansQ3Parameter = ansQ3.HasValue ?
                        new ObjectParameter("AnsQ3", ansQ3) :
                        new ObjectParameter("AnsQ3", typeof(int));

            var ansQ4Parameter = ansQ4.HasValue ?
                        new ObjectParameter("AnsQ4", ansQ4) :
                        new ObjectParameter("AnsQ4", typeof(int));

            var ansQ5Parameter = ansQ5.HasValue ?
                        new ObjectParameter("AnsQ5", ansQ5) :
                        new ObjectParameter("AnsQ5", typeof(int));

            var image_URLParameter = image_URL != null ?
                        new ObjectParameter("image_URL", image_URL) :
                        new ObjectParameter("image_URL", typeof(string));

            var latParameter = lat != null ?
                        new ObjectParameter("Lat", lat) :
                        new ObjectParameter("Lat", typeof(string));

            // The argument is written @long because long is a C# keyword; the database parameter
            // name is still "Long".
            var longParameter = @long != null ?
                        new ObjectParameter("Long", @long) :
                        new ObjectParameter("Long", typeof(string));

            var liquidationParameter = liquidation.HasValue ?
                        new ObjectParameter("Liquidation", liquidation) :
                        new ObjectParameter("Liquidation", typeof(decimal));

            var programIdParameter = programId.HasValue ?
                        new ObjectParameter("ProgramId", programId) :
                        new ObjectParameter("ProgramId", typeof(int));


            // Arguments go in the import's declared order, with the caller's roundpoints placed
            // between Liquidation and ProgramId. Any reordering must keep the parameter names
            // matching the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertThreeDContest", retailerIDParameter, userIDParameter, contestRoundParameter, ansQ0Parameter, ansQ1Parameter, ansQ2Parameter, ansQ3Parameter, ansQ4Parameter, ansQ5Parameter, image_URLParameter, latParameter, longParameter, liquidationParameter, roundpoints, programIdParameter);
        }

        /// <summary>
        /// Same shape as spGetDistributorList_SIO but targets spGetDistributorList_SIO1 and reads
        /// rows into its own result type, so the two can return different columns.
        /// </summary>
        public virtual ObjectResult<spGetDistributorList_SIO1_Result> spGetDistributorList_SIO1(string territoryCode)
        {
            var territoryCodeParameter = territoryCode != null ?
                        new ObjectParameter("TerritoryCode", territoryCode) :
                        new ObjectParameter("TerritoryCode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorList_SIO1_Result>("spGetDistributorList_SIO1", territoryCodeParameter);
        }

        /// <summary>
        /// Third distributor-list variant. It takes the same TerritoryCode input but calls
        /// spGetDistributorList_SIO_New with its own result type.
        /// </summary>
        public virtual ObjectResult<spGetDistributorList_SIO_New_Result> spGetDistributorList_SIO_New(string territoryCode)
        {
            var territoryCodeParameter = territoryCode != null ?
                        new ObjectParameter("TerritoryCode", territoryCode) :
                        new ObjectParameter("TerritoryCode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorList_SIO_New_Result>("spGetDistributorList_SIO_New", territoryCodeParameter);
        }

        /// <summary>
        /// Reads spGet_RoundCalculatedPoints_New into USP_GetRoundCalculatedPoints_New_Result,
        /// which is separate from the type used by the older round-points methods above.
        /// </summary>
        public virtual ObjectResult<USP_GetRoundCalculatedPoints_New_Result> spGet_RoundCalculatedPoints_New(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                        new ObjectParameter("RetailerId", retailerId) :
                        new ObjectParameter("RetailerId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRoundCalculatedPoints_New_Result>("spGet_RoundCalculatedPoints_New", retailerIdParameter);
        }

        /// <summary>
        /// Runs USP_GetRoundCalculatedPoints with one retailer id. Its rows use the same result
        /// type as spGet_RoundCalculatedPoints.
        /// </summary>
        public virtual ObjectResult<USP_GetRoundCalculatedPoints_Result> USP_GetRoundCalculatedPoints(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                        new ObjectParameter("RetailerId", retailerId) :
                        new ObjectParameter("RetailerId", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRoundCalculatedPoints_Result>("USP_GetRoundCalculatedPoints", retailerIdParameter);
        }

        /// <summary>
        /// Sends four strings to USP_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB and returns
        /// only the affected-row count. Nothing the procedure selects is returned to the caller.
        /// </summary>
        public virtual int USP_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB(string retailer_ID, string new_Primary_MobileNo, string channel, string createdBy)
        {
            var retailer_IDParameter = retailer_ID != null ?
                        new ObjectParameter("Retailer_ID", retailer_ID) :
                        new ObjectParameter("Retailer_ID", typeof(string));

            var new_Primary_MobileNoParameter = new_Primary_MobileNo != null ?
                        new ObjectParameter("New_Primary_MobileNo", new_Primary_MobileNo) :
                        new ObjectParameter("New_Primary_MobileNo", typeof(string));

            var channelParameter = channel != null ?
                        new ObjectParameter("Channel", channel) :
                        new ObjectParameter("Channel", typeof(string));

            var createdByParameter = createdBy != null ?
                        new ObjectParameter("CreatedBy", createdBy) :
                        new ObjectParameter("CreatedBy", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB", retailer_IDParameter, new_Primary_MobileNoParameter, channelParameter, createdByParameter);
        }

        /// <summary>
        /// Sends nine profile fields to USP_CheckProfileUpdateOfRetailer and returns its rows.
        /// Eight are strings and one is a nullable DateTime, so a missing date of birth is sent as
        /// a typed DateTime NULL.
        /// </summary>
        public virtual ObjectResult<USP_CheckProfileUpdateOfRetailer_Result> USP_CheckProfileUpdateOfRetailer(string retailerID, string pINCode, string district, string state, string shop_Address1, string shop_Address2, string primary_Mobile, string email, Nullable<System.DateTime> retailer_DoB)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            var pINCodeParameter = pINCode != null ?
                        new ObjectParameter("PINCode", pINCode) :
                        new ObjectParameter("PINCode", typeof(string));

            var districtParameter = district != null ?
                        new ObjectParameter("District", district) :
                        new ObjectParameter("District", typeof(string));

            var stateParameter = state != null ?
                        new ObjectParameter("State", state) :
                        new ObjectParameter("State", typeof(string));

            var shop_Address1Parameter = shop_Address1 != null ?
                        new ObjectParameter("Shop_Address1", shop_Address1) :
                        new ObjectParameter("Shop_Address1", typeof(string));

            var shop_Address2Parameter = shop_Address2 != null ?
                        new ObjectParameter("Shop_Address2", shop_Address2) :
                        new ObjectParameter("Shop_Address2", typeof(string));

            var primary_MobileParameter = primary_Mobile != null ?
                        new ObjectParameter("Primary_Mobile", primary_Mobile) :
                        new ObjectParameter("Primary_Mobile", typeof(string));

            var emailParameter = email != null ?
                        new ObjectParameter("Email", email) :
                        new ObjectParameter("Email", typeof(string));

            var retailer_DoBParameter = retailer_DoB.HasValue ?
                        new ObjectParameter("Retailer_DoB", retailer_DoB) :
                        new ObjectParameter("Retailer_DoB", typeof(System.DateTime));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckProfileUpdateOfRetailer_Result>("USP_CheckProfileUpdateOfRetailer", retailerIDParameter, pINCodeParameter, districtParameter, stateParameter, shop_Address1Parameter, shop_Address2Parameter, primary_MobileParameter, emailParameter, retailer_DoBParameter);
        }

        /// <summary>
        /// Fetches the rows of USP_getRetailerDetailsForProfileUpdate for one retailer id. The
        /// lowercase "get" in the import name must stay as written for the lookup to succeed.
        /// </summary>
        public virtual ObjectResult<USP_getRetailerDetailsForProfileUpdate_Result> USP_getRetailerDetailsForProfileUpdate(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_getRetailerDetailsForProfileUpdate_Result>("USP_getRetailerDetailsForProfileUpdate", retailerIDParameter);
        }

        /// <summary>
        /// The key is a nullable long, so the null fallback is typed as long, which maps to a
        /// 64-bit integer parameter. The result is a sequence of strings.
        /// </summary>
        public virtual ObjectResult<string> USP_SelectBP_Profile_Approval(Nullable<long> cR_IDKey)
        {
            var cR_IDKeyParameter = cR_IDKey.HasValue ?
                        new ObjectParameter("CR_IDKey", cR_IDKey) :
                        new ObjectParameter("CR_IDKey", typeof(long));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_SelectBP_Profile_Approval", cR_IDKeyParameter);
        }

        /// <summary>
        /// Takes an int selector and a string value, both passed unchanged. Any link between
        /// particular ParamType numbers and what ParamValue must hold lies in the procedure, not in
        /// this code.
        /// </summary>
        public virtual ObjectResult<USP_CPWorkerGeographyDetails_Result> USP_CPWorkerGeographyDetails(Nullable<int> paramType, string paramValue)
        {
            var paramTypeParameter = paramType.HasValue ?
                        new ObjectParameter("ParamType", paramType) :
                        new ObjectParameter("ParamType", typeof(int));

            var paramValueParameter = paramValue != null ?
                        new ObjectParameter("ParamValue", paramValue) :
                        new ObjectParameter("ParamValue", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CPWorkerGeographyDetails_Result>("USP_CPWorkerGeographyDetails", paramTypeParameter, paramValueParameter);
        }

        /// <summary>
        /// Takes no arguments, so ExecuteFunction gets only the import name and returns whatever
        /// rows USP_GetSplashImages produces.
        /// </summary>
        public virtual ObjectResult<USP_GetSplashImages_Result> USP_GetSplashImages()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetSplashImages_Result>("USP_GetSplashImages");
        }

        /// <summary>
        /// The element type is Nullable&lt;int&gt;, so each returned value may be null when the
        /// column is NULL. Callers must check HasValue before using it.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_CheckRetailerPBCardNoBeforeCallingPBEnrollment(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_CheckRetailerPBCardNoBeforeCallingPBEnrollment", retailerIDParameter);
        }

        /// <summary>
        /// Same inputs as USP_CPWorkerGeographyDetails but runs USP_CPWorkerDetails. Its result
        /// type carries the suffix Result1, and that exact name must be kept wherever it is used.
        /// </summary>
        public virtual ObjectResult<USP_CPWorkerDetails_Result1> USP_CPWorkerDetails(Nullable<int> paramType, string paramValue)
        {
            var paramTypeParameter = paramType.HasValue ?
                        new ObjectParameter("ParamType", paramType) :
                        new ObjectParameter("ParamType", typeof(int));

            var paramValueParameter = paramValue != null ?
                        new ObjectParameter("ParamValue", paramValue) :
                        new ObjectParameter("ParamValue", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CPWorkerDetails_Result1>("USP_CPWorkerDetails", paramTypeParameter, paramValueParameter);
        }

        /// <summary>
        /// Parameterless call returning USP_GetMarketingTools rows.
        /// </summary>
        public virtual ObjectResult<USP_GetMarketingTools_Result> USP_GetMarketingTools()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMarketingTools_Result>("USP_GetMarketingTools");
        }

        /// <summary>
        /// Month and year are passed as nullable ints with no range check here. For example, a
        /// month of 13 is sent unchanged and a null year is sent as an int NULL. Results come back
        /// as strings.
        /// </summary>
        public virtual ObjectResult<string> USP_GetDistributorSalesData(string retailerId, string disCode, Nullable<int> month, Nullable<int> year)
        {
            var retailerIdParameter = retailerId != null ?
                        new ObjectParameter("RetailerId", retailerId) :
                        new ObjectParameter("RetailerId", typeof(string));

            var disCodeParameter = disCode != null ?
                        new ObjectParameter("DisCode", disCode) :
                        new ObjectParameter("DisCode", typeof(string));

            var monthParameter = month.HasValue ?
                        new ObjectParameter("Month", month) :
                        new ObjectParameter("Month", typeof(int));

            var yearParameter = year.HasValue ?
                        new ObjectParameter("Year", year) :
                        new ObjectParameter("Year", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetDistributorSalesData", retailerIdParameter, disCodeParameter, monthParameter, yearParameter);
        }

        /// <summary>
        /// Both dates are passed as strings exactly as given and are not parsed or checked here.
        /// Their format must be one the procedure accepts.
        /// </summary>
        public virtual ObjectResult<USP_GetRootID_Result> USP_GetRootID(string fromDate, string toDate)
        {
            var fromDateParameter = fromDate != null ?
                        new ObjectParameter("fromDate", fromDate) :
                        new ObjectParameter("fromDate", typeof(string));

            var toDateParameter = toDate != null ?
                        new ObjectParameter("toDate", toDate) :
                        new ObjectParameter("toDate", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRootID_Result>("USP_GetRootID", fromDateParameter, toDateParameter);
        }

        /// <summary>
        /// Sends email, mobile and retailer id together and returns the procedure's string rows.
        /// Each null argument becomes a NULL on its own.
        /// </summary>
        public virtual ObjectResult<string> USP_CheckRetailerEmailidMobileNo(string email, string mobile, string retailerId)
        {
            var emailParameter = email != null ?
                        new ObjectParameter("Email", email) :
                        new ObjectParameter("Email", typeof(string));

            var mobileParameter = mobile != null ?
                        new ObjectParameter("Mobile", mobile) :
                        new ObjectParameter("Mobile", typeof(string));

            var retailerIdParameter = retailerId != null ?
                        new ObjectParameter("RetailerId", retailerId) :
                        new ObjectParameter("RetailerId", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_CheckRetailerEmailidMobileNo", emailParameter, mobileParameter, retailerIdParameter);
        }

        /// <summary>
        /// Type is an int selector and Value the string to test. Both go to
        /// USP_ValidateEmailidMobileNo unchanged, which reads its rows into a typed result.
        /// </summary>
        public virtual ObjectResult<USP_ValidateEmailidMobileNo_Result> USP_ValidateEmailidMobileNo(Nullable<int> type, string value)
        {
            var typeParameter = type.HasValue ?
                        new ObjectParameter("Type", type) :
                        new ObjectParameter("Type", typeof(int));

            var valueParameter = value != null ?
                        new ObjectParameter("Value", value) :
                        new ObjectParameter("Value", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_ValidateEmailidMobileNo_Result>("USP_ValidateEmailidMobileNo", typeParameter, valueParameter);
        }

        /// <summary>
        /// Here the PIN code is a nullable int, whereas USP_GetDistributorList below takes its
        /// pincode as a string, so callers convert differently for each.
        /// </summary>
        public virtual ObjectResult<string> USP_ValidatePINCode(Nullable<int> pinCode)
        {
            var pinCodeParameter = pinCode.HasValue ?
                        new ObjectParameter("PinCode", pinCode) :
                        new ObjectParameter("PinCode", typeof(int));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_ValidatePINCode", pinCodeParameter);
        }

        /// <summary>
        /// Sends the pincode string as given to USP_GetDistributorList and returns the rows as
        /// USP_GetDistributorList_Result.
        /// </summary>
        public virtual ObjectResult<USP_GetDistributorList_Result> USP_GetDistributorList(string pincode)
        {
            var pincodeParameter = pincode != null ?
                        new ObjectParameter("Pincode", pincode) :
                        new ObjectParameter("Pincode", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDistributorList_Result>("USP_GetDistributorList", pincodeParameter);
        }

        /// <summary>
        /// Parameterless call returning USP_SelectGovt_Proof_Master rows.
        /// </summary>
        public virtual ObjectResult<USP_SelectGovt_Proof_Master_Result> USP_SelectGovt_Proof_Master()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SelectGovt_Proof_Master_Result>("USP_SelectGovt_Proof_Master");
        }

        /// <summary>
        /// Looks up rows for one mobile number string and reads them into
        /// USP_GetRetailerInfoByMobileNumber_Result. A null number is sent as NULL.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerInfoByMobileNumber_Result> USP_GetRetailerInfoByMobileNumber(string mobileNumber)
        {
            var mobileNumberParameter = mobileNumber != null ?
                        new ObjectParameter("MobileNumber", mobileNumber) :
                        new ObjectParameter("MobileNumber", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerInfoByMobileNumber_Result>("USP_GetRetailerInfoByMobileNumber", mobileNumberParameter);
        }

        /// <summary>
        /// Returns USP_GetRetailerMasterDocuments rows for one retailer id. The _temp and
        /// DocumentList methods further down call different imports with the same input.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerMasterDocuments_Result> USP_GetRetailerMasterDocuments(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerMasterDocuments_Result>("USP_GetRetailerMasterDocuments", retailerIDParameter);
        }

        /// <summary>
        /// Returns USP_GetRetailerMasterPCVolumn rows for one retailer id.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerMasterPCVolumn_Result> USP_GetRetailerMasterPCVolumn(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerMasterPCVolumn_Result>("USP_GetRetailerMasterPCVolumn", retailerIDParameter);
        }

        /// <summary>
        /// Takes two inputs plus two caller-owned output parameters, result and status, passed
        /// through unchanged. The caller builds both with the import's names and types and reads
        /// their Value after this returns. The int return is the affected-row count, not the
        /// check's outcome.
        /// </summary>
        public virtual int USP_CheckDuplicateRetailerFields(Nullable<int> fieldName, string fieldValue, ObjectParameter result, ObjectParameter status)
        {
            var fieldNameParameter = fieldName.HasValue ?
                        new ObjectParameter("FieldName", fieldName) :
                        new ObjectParameter("FieldName", typeof(int));

            var fieldValueParameter = fieldValue != null ?
                        new ObjectParameter("FieldValue", fieldValue) :
                        new ObjectParameter("FieldValue", typeof(string));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_CheckDuplicateRetailerFields", fieldNameParameter, fieldValueParameter, result, status);
        }

        /// <summary>
        /// Returns USP_GetRetailerMasterDocumentList rows for one retailer id. This is a separate
        /// import and result type from USP_GetRetailerMasterDocuments.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerMasterDocumentList_Result> USP_GetRetailerMasterDocumentList(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerMasterDocumentList_Result>("USP_GetRetailerMasterDocumentList", retailerIDParameter);
        }

        /// <summary>
        /// Returns a sequence of nullable ints for one retailer id. Each element may be null.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_CheckRetailerVerificationStatus(string retailer_id)
        {
            var retailer_idParameter = retailer_id != null ?
                        new ObjectParameter("Retailer_id", retailer_id) :
                        new ObjectParameter("Retailer_id", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_CheckRetailerVerificationStatus", retailer_idParameter);
        }

        /// <summary>
        /// Runs USP_ReinitiateVerificationProcess for one retailer id and returns only the
        /// affected-row count.
        /// </summary>
        public virtual int USP_ReinitiateVerificationProcess(string retailer_id)
        {
            var retailer_idParameter = retailer_id != null ?
                        new ObjectParameter("Retailer_id", retailer_id) :
                        new ObjectParameter("Retailer_id", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_ReinitiateVerificationProcess", retailer_idParameter);
        }

        /// <summary>
        /// Three inputs plus a caller-owned message output parameter, which is passed through
        /// unchanged and should be read after the call. Dist_Type falls back to an int NULL when
        /// missing.
        /// </summary>
        public virtual int USP_UpdatePreferredDistributorChangeRequest(string retailer_id, string dist_Code, Nullable<int> dist_Type, ObjectParameter message)
        {
            var retailer_idParameter = retailer_id != null ?
                        new ObjectParameter("Retailer_id", retailer_id) :
                        new ObjectParameter("Retailer_id", typeof(string));

            var dist_CodeParameter = dist_Code != null ?
                        new ObjectParameter("Dist_Code", dist_Code) :
                        new ObjectParameter("Dist_Code", typeof(string));

            var dist_TypeParameter = dist_Type.HasValue ?
                        new ObjectParameter("Dist_Type", dist_Type) :
                        new ObjectParameter("Dist_Type", typeof(int));


            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdatePreferredDistributorChangeRequest", retailer_idParameter, dist_CodeParameter, dist_TypeParameter, message);
        }

        /// <summary>
        /// Calls USP_GetRetailerMasterDocuments_temp with the same RetailerID input as
        /// USP_GetRetailerMasterDocuments, but reads rows into its own _temp result type.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerMasterDocuments_temp_Result> USP_GetRetailerMasterDocuments_temp(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                        new ObjectParameter("RetailerID", retailerID) :
                        new ObjectParameter("RetailerID", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerMasterDocuments_temp_Result>("USP_GetRetailerMasterDocuments_temp", retailerIDParameter);
        }

        #endregion
    }
}
