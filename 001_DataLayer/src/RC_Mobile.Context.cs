/*
 * Exposes database stored procedures as typed C# methods on the RC_MobileEntities context, each
 * method wrapping one routine through Entity Framework's ObjectContext.ExecuteFunction. Each
 * method turns each argument into a named ObjectParameter and hands the list to ExecuteFunction
 * under the routine's name, returning what that call yields. A null argument becomes a typed
 * parameter with no value. Methods that return int give back the affected-row count rather than
 * data, and methods returning ObjectResult stream rows mapped to a result type, a string or a
 * nullable int. Output values travel back through ObjectParameter arguments that the caller
 * creates and reads after the call, and the methods here keep no fields or call order among
 * themselves.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    
    public partial class RC_MobileEntities : DbContext
    {

        /// <summary>
        /// Passes the retailer id in and leaves message for the procedure to fill. The caller must
        /// build message as an ObjectParameter whose name and type match the procedure's output,
        /// then read message.Value after this returns. The int result is the row count that
        /// ExecuteFunction reports, not the message.
        /// </summary>
        public virtual int USP_CancleRetailerMasterRequest(string retailer_id, ObjectParameter message)
        {
            // A null retailer_id still produces a parameter named Retailer_id, but typed string
            // with no value, so the parameter keeps its type and the procedure receives NULL.
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            // The name string must match the function import in the model. The cast to
            // IObjectContextAdapter reaches the ObjectContext wrapped by DbContext, which is where
            // ExecuteFunction lives.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_CancleRetailerMasterRequest", retailer_idParameter, message);
        }


        /// <summary>
        /// Sends eleven inputs and reads nothing back except the affected-row count. Nullable
        /// arguments are tested with HasValue, so preRequest = null becomes a PreRequest parameter
        /// typed int with no value, while preRequest = 2 becomes PreRequest carrying 2.
        /// </summary>
        public virtual int USP_SaveDoc_Retailer(string retailerID, string channel, string coll_url, string coll_details, string coll_type, Nullable<int> preRequest, string seed_Licence_No, Nullable<System.DateTime> seed_Licence_Expiry, string pesticide_Number, Nullable<System.DateTime> pesticideValidityDate, string identity_Number)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var channelParameter = channel != null ?
                new ObjectParameter("Channel", channel) :
                new ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new ObjectParameter("Coll_url", coll_url) :
                new ObjectParameter("Coll_url", typeof(string));
    
            var coll_detailsParameter = coll_details != null ?
                new ObjectParameter("Coll_details", coll_details) :
                new ObjectParameter("Coll_details", typeof(string));
    
            // This parameter is spelled coll_type in lower case, unlike its neighbours. Keep the
            // spelling in step with the function import's parameter name rather than aligning it
            // with the others.
            var coll_typeParameter = coll_type != null ?
                new ObjectParameter("coll_type", coll_type) :
                new ObjectParameter("coll_type", typeof(string));
    
            // Nullable<int> needs HasValue instead of a null check. The fallback uses int, the
            // underlying type, because ObjectParameter needs a concrete CLR type to describe a
            // missing value.
            var preRequestParameter = preRequest.HasValue ?
                new ObjectParameter("PreRequest", preRequest) :
                new ObjectParameter("PreRequest", typeof(int));
    
            var seed_Licence_NoParameter = seed_Licence_No != null ?
                new ObjectParameter("Seed_Licence_No", seed_Licence_No) :
                new ObjectParameter("Seed_Licence_No", typeof(string));
    
            // Dates travel as System.DateTime. A null expiry becomes a typed DateTime parameter
            // with no value, and no range or time-zone handling happens in this method.
            var seed_Licence_ExpiryParameter = seed_Licence_Expiry.HasValue ?
                new ObjectParameter("Seed_Licence_Expiry", seed_Licence_Expiry) :
                new ObjectParameter("Seed_Licence_Expiry", typeof(System.DateTime));
    
            var pesticide_NumberParameter = pesticide_Number != null ?
                new ObjectParameter("Pesticide_Number", pesticide_Number) :
                new ObjectParameter("Pesticide_Number", typeof(string));
    
            var pesticideValidityDateParameter = pesticideValidityDate.HasValue ?
                new ObjectParameter("PesticideValidityDate", pesticideValidityDate) :
                new ObjectParameter("PesticideValidityDate", typeof(System.DateTime));
    
            // As with every other string input here, an empty string is a value and is sent as
            // given. Only null is turned into the typed empty parameter.
            var identity_NumberParameter = identity_Number != null ?
                new ObjectParameter("Identity_Number", identity_Number) :
                new ObjectParameter("Identity_Number", typeof(string));
    
            // The returned int is the count the provider reports for the command. No saved id or
            // status comes back through this wrapper.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveDoc_Retailer", retailerIDParameter, channelParameter, coll_urlParameter, coll_detailsParameter, coll_typeParameter, preRequestParameter, seed_Licence_NoParameter, seed_Licence_ExpiryParameter, pesticide_NumberParameter, pesticideValidityDateParameter, identity_NumberParameter);
        }


        /// <summary>
        /// Four inputs describe the sale to check, and salesStatus and transactionId are output
        /// parameters that the caller supplies and reads after the call. Both outputs go to
        /// ExecuteFunction exactly as given, so the caller, not this method, fixes their names and
        /// declared types.
        /// </summary>
        public virtual int sp_AcreNextSales_statu(string farmerMobile, string product, string transactionType, Nullable<int> quantity, ObjectParameter salesStatus, ObjectParameter transactionId)
        {
            var farmerMobileParameter = farmerMobile != null ?
                new ObjectParameter("farmerMobile", farmerMobile) :
                new ObjectParameter("farmerMobile", typeof(string));
    
            var productParameter = product != null ?
                new ObjectParameter("product", product) :
                new ObjectParameter("product", typeof(string));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("transactionType", transactionType) :
                new ObjectParameter("transactionType", typeof(string));
    
            // A quantity of 0 still HasValue and is sent as 0. Only null becomes the typed empty
            // int parameter.
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("quantity", quantity) :
                new ObjectParameter("quantity", typeof(int));
    
            // The input parameters built above come first and the two caller-owned outputs come
            // last, in the same order as the method's own arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_AcreNextSales_statu", farmerMobileParameter, productParameter, transactionTypeParameter, quantityParameter, salesStatus, transactionId);
        }


        /// <summary>
        /// All seventeen arguments are inputs, including status, conditionFailed and message. Here
        /// those three are plain strings rather than ObjectParameters, so nothing is read back
        /// apart from the affected-row count.
        /// </summary>
        public virtual int sp_InsertAcreNextSales(string retailerCode, string product, Nullable<int> quantity, Nullable<int> purchasePrice, string transactionType, Nullable<System.DateTime> transactionDataTime, Nullable<System.DateTime> tentativeSowingDate, string latitude, string longitude, string dbUniqueId, string farmerMobile, string transactionId, string status, string conditionFailed, string message, string retailerName, string retailerMobile)
        {
            var retailerCodeParameter = retailerCode != null ?
                new ObjectParameter("retailerCode", retailerCode) :
                new ObjectParameter("retailerCode", typeof(string));
    
            var productParameter = product != null ?
                new ObjectParameter("product", product) :
                new ObjectParameter("product", typeof(string));
    
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("quantity", quantity) :
                new ObjectParameter("quantity", typeof(int));
    
            // purchasePrice is a whole-number int, so a fractional amount cannot pass through this
            // signature and must be converted by the caller beforehand.
            var purchasePriceParameter = purchasePrice.HasValue ?
                new ObjectParameter("purchasePrice", purchasePrice) :
                new ObjectParameter("purchasePrice", typeof(int));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("transactionType", transactionType) :
                new ObjectParameter("transactionType", typeof(string));
    
            // The parameter spelling transactionDataTime stands as it is, because it has to line
            // up with the function import's parameter name.
            var transactionDataTimeParameter = transactionDataTime.HasValue ?
                new ObjectParameter("transactionDataTime", transactionDataTime) :
                new ObjectParameter("transactionDataTime", typeof(System.DateTime));
    
            var tentativeSowingDateParameter = tentativeSowingDate.HasValue ?
                new ObjectParameter("tentativeSowingDate", tentativeSowingDate) :
                new ObjectParameter("tentativeSowingDate", typeof(System.DateTime));
    
            // Latitude and longitude go as strings, so their format is whatever the caller
            // produced. No numeric conversion or range check happens here.
            var latitudeParameter = latitude != null ?
                new ObjectParameter("latitude", latitude) :
                new ObjectParameter("latitude", typeof(string));
    
            var longitudeParameter = longitude != null ?
                new ObjectParameter("longitude", longitude) :
                new ObjectParameter("longitude", typeof(string));
    
            var dbUniqueIdParameter = dbUniqueId != null ?
                new ObjectParameter("dbUniqueId", dbUniqueId) :
                new ObjectParameter("dbUniqueId", typeof(string));
    
            var farmerMobileParameter = farmerMobile != null ?
                new ObjectParameter("farmerMobile", farmerMobile) :
                new ObjectParameter("farmerMobile", typeof(string));
    
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("transactionId", transactionId) :
                new ObjectParameter("transactionId", typeof(string));
    
            var statusParameter = status != null ?
                new ObjectParameter("status", status) :
                new ObjectParameter("status", typeof(string));
    
            var conditionFailedParameter = conditionFailed != null ?
                new ObjectParameter("conditionFailed", conditionFailed) :
                new ObjectParameter("conditionFailed", typeof(string));
    
            var messageParameter = message != null ?
                new ObjectParameter("message", message) :
                new ObjectParameter("message", typeof(string));
    
            var retailerNameParameter = retailerName != null ?
                new ObjectParameter("retailerName", retailerName) :
                new ObjectParameter("retailerName", typeof(string));
    
            var retailerMobileParameter = retailerMobile != null ?
                new ObjectParameter("retailerMobile", retailerMobile) :
                new ObjectParameter("retailerMobile", typeof(string));
    
            // Returns only the affected-row count, and none of the input values are echoed back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertAcreNextSales", retailerCodeParameter, productParameter, quantityParameter, purchasePriceParameter, transactionTypeParameter, transactionDataTimeParameter, tentativeSowingDateParameter, latitudeParameter, longitudeParameter, dbUniqueIdParameter, farmerMobileParameter, transactionIdParameter, statusParameter, conditionFailedParameter, messageParameter, retailerNameParameter, retailerMobileParameter);
        }


        /// <summary>
        /// Unlike the int-returning insert wrappers, this one uses the generic
        /// ExecuteFunction&lt;Nullable&lt;int&gt;&gt;, which maps the procedure's single-column
        /// result to nullable ints. isNewFarmer is a string rather than a bool, so the procedure
        /// decides which values it accepts.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> sp_InsertFarmer_Master(string farmerId, string farmerName, string farmerMobile, string phoneNumber2, string tehsilName, string villageName, string isNewFarmer)
        {
            var farmerIdParameter = farmerId != null ?
                new ObjectParameter("farmerId", farmerId) :
                new ObjectParameter("farmerId", typeof(string));
    
            var farmerNameParameter = farmerName != null ?
                new ObjectParameter("farmerName", farmerName) :
                new ObjectParameter("farmerName", typeof(string));
    
            var farmerMobileParameter = farmerMobile != null ?
                new ObjectParameter("farmerMobile", farmerMobile) :
                new ObjectParameter("farmerMobile", typeof(string));
    
            var phoneNumber2Parameter = phoneNumber2 != null ?
                new ObjectParameter("phoneNumber2", phoneNumber2) :
                new ObjectParameter("phoneNumber2", typeof(string));
    
            var tehsilNameParameter = tehsilName != null ?
                new ObjectParameter("tehsilName", tehsilName) :
                new ObjectParameter("tehsilName", typeof(string));
    
            var villageNameParameter = villageName != null ?
                new ObjectParameter("villageName", villageName) :
                new ObjectParameter("villageName", typeof(string));
    
            var isNewFarmerParameter = isNewFarmer != null ?
                new ObjectParameter("isNewFarmer", isNewFarmer) :
                new ObjectParameter("isNewFarmer", typeof(string));
    
            // The procedure runs during this call. Its rows are then read from the returned
            // ObjectResult, for example with FirstOrDefault, and that result can be enumerated
            // only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("sp_InsertFarmer_Master", farmerIdParameter, farmerNameParameter, farmerMobileParameter, phoneNumber2Parameter, tehsilNameParameter, villageNameParameter, isNewFarmerParameter);
        }


        /// <summary>
        /// Takes twelve inputs and returns the affected-row count. jsonData is sent as an opaque
        /// string that this method neither builds nor parses.
        /// </summary>
        public virtual int sp_InsertAcreNextSales_Request(string farmerMobile, string retailerCode, string product, string transactionType, Nullable<int> quantity, string transactionId, Nullable<System.DateTime> transactionDataTime, Nullable<int> purchasePrice, Nullable<System.DateTime> tentativeSowingDate, string jsonData, string retailerName, string retailerMobile)
        {
            var farmerMobileParameter = farmerMobile != null ?
                new ObjectParameter("farmerMobile", farmerMobile) :
                new ObjectParameter("farmerMobile", typeof(string));
    
            var retailerCodeParameter = retailerCode != null ?
                new ObjectParameter("retailerCode", retailerCode) :
                new ObjectParameter("retailerCode", typeof(string));
    
            var productParameter = product != null ?
                new ObjectParameter("product", product) :
                new ObjectParameter("product", typeof(string));
    
            var transactionTypeParameter = transactionType != null ?
                new ObjectParameter("transactionType", transactionType) :
                new ObjectParameter("transactionType", typeof(string));
    
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("quantity", quantity) :
                new ObjectParameter("quantity", typeof(int));
    
            var transactionIdParameter = transactionId != null ?
                new ObjectParameter("transactionId", transactionId) :
                new ObjectParameter("transactionId", typeof(string));
    
            var transactionDataTimeParameter = transactionDataTime.HasValue ?
                new ObjectParameter("transactionDataTime", transactionDataTime) :
                new ObjectParameter("transactionDataTime", typeof(System.DateTime));
    
            var purchasePriceParameter = purchasePrice.HasValue ?
                new ObjectParameter("purchasePrice", purchasePrice) :
                new ObjectParameter("purchasePrice", typeof(int));
    
            var tentativeSowingDateParameter = tentativeSowingDate.HasValue ?
                new ObjectParameter("tentativeSowingDate", tentativeSowingDate) :
                new ObjectParameter("tentativeSowingDate", typeof(System.DateTime));
    
            // The C# argument is jsonData but the database parameter is named JsonData. Only the
            // ObjectParameter name takes part in the mapping.
            var jsonDataParameter = jsonData != null ?
                new ObjectParameter("JsonData", jsonData) :
                new ObjectParameter("JsonData", typeof(string));
    
            var retailerNameParameter = retailerName != null ?
                new ObjectParameter("retailerName", retailerName) :
                new ObjectParameter("retailerName", typeof(string));
    
            var retailerMobileParameter = retailerMobile != null ?
                new ObjectParameter("retailerMobile", retailerMobile) :
                new ObjectParameter("retailerMobile", typeof(string));
    
            // The argument order here differs from sp_InsertAcreNextSales for the same fields,
            // such as farmerMobile first instead of retailerCode. Callers moving code between the
            // two must match arguments by name, not position.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertAcreNextSales_Request", farmerMobileParameter, retailerCodeParameter, productParameter, transactionTypeParameter, quantityParameter, transactionIdParameter, transactionDataTimeParameter, purchasePriceParameter, tentativeSowingDateParameter, jsonDataParameter, retailerNameParameter, retailerMobileParameter);
        }


        /// <summary>
        /// Both filters are strings, and a null type or iD is sent as a typed NULL. The database
        /// decides what a NULL filter means. Rows map to USP_GetMarketingTools_Scheme_Result, whose
        /// properties must match the result columns.
        /// </summary>
        public virtual ObjectResult<USP_GetMarketingTools_Scheme_Result> USP_GetMarketingTools_Scheme(string type, string iD)
        {
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMarketingTools_Scheme_Result>("USP_GetMarketingTools_Scheme", typeParameter, iDParameter);
        }


        /// <summary>
        /// Takes the same Type and ID pair as the scheme query but maps rows to a different result
        /// type. Both accept the same argument shapes, and their outputs are not interchangeable.
        /// </summary>
        public virtual ObjectResult<USP_GetMarketingTools_StateWise_Result> USP_GetMarketingTools_StateWise(string type, string iD)
        {
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            var iDParameter = iD != null ?
                new ObjectParameter("ID", iD) :
                new ObjectParameter("ID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetMarketingTools_StateWise_Result>("USP_GetMarketingTools_StateWise", typeParameter, iDParameter);
        }


        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the routine name. The rows stream
        /// as sp_getAcreNext_Product_Result, and like every ObjectResult here they can be
        /// enumerated only once.
        /// </summary>
        public virtual ObjectResult<sp_getAcreNext_Product_Result> sp_getAcreNext_Product()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_getAcreNext_Product_Result>("sp_getAcreNext_Product");
        }


        /// <summary>
        /// The mobile string is sent under the name Mobile without trimming or any format check, so
        /// spaces or prefixes in the caller's value reach the procedure unchanged.
        /// </summary>
        public virtual ObjectResult<USP_GetQuizAuthenticate_Result> USP_GetQuizAuthenticate(string mobile)
        {
            var mobileParameter = mobile != null ?
                new ObjectParameter("Mobile", mobile) :
                new ObjectParameter("Mobile", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetQuizAuthenticate_Result>("USP_GetQuizAuthenticate", mobileParameter);
        }


        /// <summary>
        /// Takes three inputs and four caller-supplied outputs: message, resPBPoints, resScore and
        /// pointsAvailable. The xml string is passed through without being built or validated here.
        /// The output values appear on their ObjectParameters only after ExecuteFunction returns.
        /// </summary>
        public virtual int USP_InsertQuizAnswers(string retailerId, string primary_Mobile, string xml, ObjectParameter message, ObjectParameter resPBPoints, ObjectParameter resScore, ObjectParameter pointsAvailable)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            var primary_MobileParameter = primary_Mobile != null ?
                new ObjectParameter("Primary_Mobile", primary_Mobile) :
                new ObjectParameter("Primary_Mobile", typeof(string));
    
            var xmlParameter = xml != null ?
                new ObjectParameter("xml", xml) :
                new ObjectParameter("xml", typeof(string));
    
            // The int returned is the affected-row count. The score and points values come back
            // only through the output parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertQuizAnswers", retailerIdParameter, primary_MobileParameter, xmlParameter, message, resPBPoints, resScore, pointsAvailable);
        }


        /// <summary>
        /// Takes six inputs, plus primary_Mobile and whatsApp as output ObjectParameters that the
        /// caller must create and read after the call. verification_Code is the only numeric input,
        /// and null sends a typed empty int.
        /// </summary>
        public virtual int USP_Update_Profile_Verification_Details(string retailer_id, string subTerritoryCode, Nullable<int> verification_Code, string salesPersonCode, string rejectReason, string counter_Type, ObjectParameter primary_Mobile, ObjectParameter whatsApp)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            var subTerritoryCodeParameter = subTerritoryCode != null ?
                new ObjectParameter("SubTerritoryCode", subTerritoryCode) :
                new ObjectParameter("SubTerritoryCode", typeof(string));
    
            var verification_CodeParameter = verification_Code.HasValue ?
                new ObjectParameter("Verification_Code", verification_Code) :
                new ObjectParameter("Verification_Code", typeof(int));
    
            var salesPersonCodeParameter = salesPersonCode != null ?
                new ObjectParameter("SalesPersonCode", salesPersonCode) :
                new ObjectParameter("SalesPersonCode", typeof(string));
    
            var rejectReasonParameter = rejectReason != null ?
                new ObjectParameter("RejectReason", rejectReason) :
                new ObjectParameter("RejectReason", typeof(string));
    
            var counter_TypeParameter = counter_Type != null ?
                new ObjectParameter("Counter_Type", counter_Type) :
                new ObjectParameter("Counter_Type", typeof(string));
    
            // The two output parameters are passed last, unchanged, after the six inputs built
            // above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Update_Profile_Verification_Details", retailer_idParameter, subTerritoryCodeParameter, verification_CodeParameter, salesPersonCodeParameter, rejectReasonParameter, counter_TypeParameter, primary_Mobile, whatsApp);
        }


        /// <summary>
        /// A null subTerritoryCode becomes a typed NULL input. The rows map to
        /// USP_GetDistributorListBySubTerritoryCode_Result and must be read in a single pass.
        /// </summary>
        public virtual ObjectResult<USP_GetDistributorListBySubTerritoryCode_Result> USP_GetDistributorListBySubTerritoryCode(string subTerritoryCode)
        {
            var subTerritoryCodeParameter = subTerritoryCode != null ?
                new ObjectParameter("SubTerritoryCode", subTerritoryCode) :
                new ObjectParameter("SubTerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDistributorListBySubTerritoryCode_Result>("USP_GetDistributorListBySubTerritoryCode", subTerritoryCodeParameter);
        }


        /// <summary>
        /// The pin code is a string, so any leading zeros in the caller's value reach the procedure
        /// intact, which a numeric type would not preserve.
        /// </summary>
        public virtual ObjectResult<USP_GetSubTerritoryByPincode_Result> USP_GetSubTerritoryByPincode(string pinCode)
        {
            var pinCodeParameter = pinCode != null ?
                new ObjectParameter("PinCode", pinCode) :
                new ObjectParameter("PinCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetSubTerritoryByPincode_Result>("USP_GetSubTerritoryByPincode", pinCodeParameter);
        }


        /// <summary>
        /// Keyed by mobile rather than by a retailer id. docType is a nullable int, and null sends
        /// a typed empty int. The int result is the affected-row count.
        /// </summary>
        public virtual int USP_SaveDoc_Retailer_Img(string mobile, string coll_url, Nullable<int> docType)
        {
            var mobileParameter = mobile != null ?
                new ObjectParameter("Mobile", mobile) :
                new ObjectParameter("Mobile", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new ObjectParameter("Coll_url", coll_url) :
                new ObjectParameter("Coll_url", typeof(string));
    
            var docTypeParameter = docType.HasValue ?
                new ObjectParameter("docType", docType) :
                new ObjectParameter("docType", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveDoc_Retailer_Img", mobileParameter, coll_urlParameter, docTypeParameter);
        }


        /// <summary>
        /// Takes only the mobile and returns only the affected-row count reported for the command.
        /// No list of removed entries comes back.
        /// </summary>
        public virtual int USP_Delete_bp_collaterals_Img(string mobile)
        {
            var mobileParameter = mobile != null ?
                new ObjectParameter("Mobile", mobile) :
                new ObjectParameter("Mobile", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Delete_bp_collaterals_Img", mobileParameter);
        }


        /// <summary>
        /// The generic ExecuteFunction&lt;string&gt; maps a single string column, so each row
        /// becomes one string, which may be null. mobile and docType are sent the same way as in
        /// USP_SaveDoc_Retailer_Img, alongside the enrollType string.
        /// </summary>
        public virtual ObjectResult<string> USP_GetRetailerImgTempFile(string mobile, Nullable<int> docType, string enrollType)
        {
            var mobileParameter = mobile != null ?
                new ObjectParameter("Mobile", mobile) :
                new ObjectParameter("Mobile", typeof(string));
    
            var docTypeParameter = docType.HasValue ?
                new ObjectParameter("docType", docType) :
                new ObjectParameter("docType", typeof(int));
    
            var enrollTypeParameter = enrollType != null ?
                new ObjectParameter("EnrollType", enrollType) :
                new ObjectParameter("EnrollType", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetRetailerImgTempFile", mobileParameter, docTypeParameter, enrollTypeParameter);
        }


        /// <summary>
        /// The app version code goes in as a string, and the outcome comes back in the result
        /// ObjectParameter, which the caller creates and reads after the call, not in the int
        /// return value. Because the code is a string, any ordering of versions is done by the
        /// procedure, not here.
        /// </summary>
        public virtual int USP_GetLatestAppVersionControl(string appVersionCode, ObjectParameter result)
        {
            var appVersionCodeParameter = appVersionCode != null ?
                new ObjectParameter("appVersionCode", appVersionCode) :
                new ObjectParameter("appVersionCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_GetLatestAppVersionControl", appVersionCodeParameter, result);
        }


        /// <summary>
        /// Takes two string inputs, UserId and SearchParam. A null searchParam is sent as typed
        /// NULL rather than an empty string, so an empty search text must be passed explicitly if
        /// the procedure treats the two differently.
        /// </summary>
        public virtual ObjectResult<USP_GETRETAILERFORSEACH_Result> USP_GETRETAILERFORSEACH(string userId, string searchParam)
        {
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var searchParamParameter = searchParam != null ?
                new ObjectParameter("SearchParam", searchParam) :
                new ObjectParameter("SearchParam", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GETRETAILERFORSEACH_Result>("USP_GETRETAILERFORSEACH", userIdParameter, searchParamParameter);
        }


        /// <summary>
        /// Year is a string rather than an int, so its format is whatever the caller sends. Rows
        /// map to USP_SelectVerifiedMonth_V1_Result.
        /// </summary>
        public virtual ObjectResult<USP_SelectVerifiedMonth_V1_Result> USP_SelectVerifiedMonth_V1(string dist_code, string year)
        {
            var dist_codeParameter = dist_code != null ?
                new ObjectParameter("Dist_code", dist_code) :
                new ObjectParameter("Dist_code", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SelectVerifiedMonth_V1_Result>("USP_SelectVerifiedMonth_V1", dist_codeParameter, yearParameter);
        }


        /// <summary>
        /// Takes the same Dist_code and Year pair as USP_SelectVerifiedMonth_V1 but uses the
        /// non-generic ExecuteFunction, which returns the affected-row count. Any rows the
        /// procedure selects are not read by this wrapper.
        /// </summary>
        public virtual int USP_TotalRetailerSales(string dist_code, string year)
        {
            var dist_codeParameter = dist_code != null ?
                new ObjectParameter("Dist_code", dist_code) :
                new ObjectParameter("Dist_code", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_TotalRetailerSales", dist_codeParameter, yearParameter);
        }


        /// <summary>
        /// Takes five string inputs, month included, with no output parameters, so the affected-row
        /// count is the only feedback the caller gets.
        /// </summary>
        public virtual int USP_SalesValidationUpdateInsert(string dist_Code, string verifier_L1, string year, string month, string territoryCode)
        {
            var dist_CodeParameter = dist_Code != null ?
                new ObjectParameter("Dist_Code", dist_Code) :
                new ObjectParameter("Dist_Code", typeof(string));
    
            var verifier_L1Parameter = verifier_L1 != null ?
                new ObjectParameter("Verifier_L1", verifier_L1) :
                new ObjectParameter("Verifier_L1", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var monthParameter = month != null ?
                new ObjectParameter("Month", month) :
                new ObjectParameter("Month", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SalesValidationUpdateInsert", dist_CodeParameter, verifier_L1Parameter, yearParameter, monthParameter, territoryCodeParameter);
        }


        /// <summary>
        /// Year comes first here, followed by DisCode, whereas the two earlier wrappers take
        /// Dist_code then Year. The database names also differ (DisCode versus Dist_code), so each
        /// wrapper must stay matched to its own function import.
        /// </summary>
        public virtual ObjectResult<USP_DisplayVerificationDetails_ForSIO_New_App_Result> USP_DisplayVerificationDetails_ForSIO_New_App(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new ObjectParameter("DisCode", disCode) :
                new ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            // Rows map to USP_DisplayVerificationDetails_ForSIO_New_App_Result and, as with the
            // other ObjectResult wrappers, are read in a single pass after the procedure has run
            // during this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_DisplayVerificationDetails_ForSIO_New_App_Result>("USP_DisplayVerificationDetails_ForSIO_New_App", yearParameter, disCodeParameter, territoryCodeParameter);
        }

    }
}
