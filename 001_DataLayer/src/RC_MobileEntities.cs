/*
 * Wraps a set of stored procedures, imported as functions of the Entity Framework model, as typed
 * C# methods on the RC_MobileEntities DbContext. Each method turns its arguments into named
 * ObjectParameter objects, using a typed parameter with no value wherever an argument is null. It
 * then reaches the underlying ObjectContext through IObjectContextAdapter and calls
 * ExecuteFunction with the procedure name. Write-style methods use the non-generic overload and
 * return the affected-row count, while query methods return an ObjectResult that is read from an
 * open data reader and can be enumerated only once. Several methods also take ObjectParameter
 * objects built by the caller, which the procedure fills as outputs and the caller reads after the
 * call returns.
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
        /// Runs USP_AddVisit with fifteen input values and one output parameter. retunID is created
        /// by the caller and passed through untouched, so its name and type must match what the
        /// function import declares. Its Value holds what the procedure assigned once
        /// ExecuteFunction returns. The int result is the affected-row count EF reports, separate
        /// from retunID.
        /// </summary>
        public virtual int USP_AddVisit(Nullable<int> visit_id, string mode, string visitChannel, Nullable<int> user_ID, string retailerID, Nullable<System.DateTime> visitPlanDt, string visitRatingRaltevio, string visitRatingRaltevioMKT, Nullable<decimal> orderValue, Nullable<System.DateTime> visitActualDt, Nullable<System.DateTime> visitRschDate, string visitStatus, string modifiedBy, string lat, string @long, ObjectParameter retunID)
        {
            // Every argument follows the same rule. A null visit_id becomes a parameter that
            // carries only the type int and no value, which EF sends as a database NULL, so the
            // procedure sees NULL rather than 0. For example, visit_id = 7 sends 7, and visit_id =
            // null sends NULL typed as int.
            var visit_idParameter = visit_id.HasValue ?
                new ObjectParameter("Visit_id", visit_id) :
                new ObjectParameter("Visit_id", typeof(int));
    
            // For string arguments the null check alone decides. An empty string is not null, so
            // it reaches the procedure as an empty string, not as NULL.
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var visitChannelParameter = visitChannel != null ?
                new ObjectParameter("VisitChannel", visitChannel) :
                new ObjectParameter("VisitChannel", typeof(string));
    
            var user_IDParameter = user_ID.HasValue ?
                new ObjectParameter("user_ID", user_ID) :
                new ObjectParameter("user_ID", typeof(int));
    
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var visitPlanDtParameter = visitPlanDt.HasValue ?
                new ObjectParameter("VisitPlanDt", visitPlanDt) :
                new ObjectParameter("VisitPlanDt", typeof(System.DateTime));
    
            var visitRatingRaltevioParameter = visitRatingRaltevio != null ?
                new ObjectParameter("VisitRatingRaltevio", visitRatingRaltevio) :
                new ObjectParameter("VisitRatingRaltevio", typeof(string));
    
            var visitRatingRaltevioMKTParameter = visitRatingRaltevioMKT != null ?
                new ObjectParameter("VisitRatingRaltevioMKT", visitRatingRaltevioMKT) :
                new ObjectParameter("VisitRatingRaltevioMKT", typeof(string));
    
            var orderValueParameter = orderValue.HasValue ?
                new ObjectParameter("OrderValue", orderValue) :
                new ObjectParameter("OrderValue", typeof(decimal));
    
            var visitActualDtParameter = visitActualDt.HasValue ?
                new ObjectParameter("VisitActualDt", visitActualDt) :
                new ObjectParameter("VisitActualDt", typeof(System.DateTime));
    
            var visitRschDateParameter = visitRschDate.HasValue ?
                new ObjectParameter("VisitRschDate", visitRschDate) :
                new ObjectParameter("VisitRschDate", typeof(System.DateTime));
    
            var visitStatusParameter = visitStatus != null ?
                new ObjectParameter("VisitStatus", visitStatus) :
                new ObjectParameter("VisitStatus", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(string));
    
            var latParameter = lat != null ?
                new ObjectParameter("Lat", lat) :
                new ObjectParameter("Lat", typeof(string));
    
            // The @ escapes the C# keyword so the argument can keep that name, while the
            // database-side parameter is named "Long". Like lat, it travels as a string, so the
            // number format is whatever the caller supplies.
            var longParameter = @long != null ?
                new ObjectParameter("Long", @long) :
                new ObjectParameter("Long", typeof(string));
    
            // The cast is needed because DbContext itself exposes no ExecuteFunction. The first
            // string must equal the function import name in the model, or EF throws when the call
            // is made.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_AddVisit", visit_idParameter, modeParameter, visitChannelParameter, user_IDParameter, retailerIDParameter, visitPlanDtParameter, visitRatingRaltevioParameter, visitRatingRaltevioMKTParameter, orderValueParameter, visitActualDtParameter, visitRschDateParameter, visitStatusParameter, modifiedByParameter, latParameter, longParameter, retunID);
        }
    
        /// <summary>
        /// Takes no arguments and returns only the affected-row count. What it acts on is decided
        /// entirely inside the procedure, and a caller cannot narrow it to one visit or user
        /// through this method.
        /// </summary>
        public virtual int USP_AddVisitMessageToZSH()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_AddVisitMessageToZSH");
        }
    
        /// <summary>
        /// Uses the generic ExecuteFunction, so the procedure's result comes back as a sequence of
        /// nullable ints rather than a row count. The caller must enumerate the ObjectResult, for
        /// example with FirstOrDefault, to see the value. A NULL in the result yields null, not 0.
        /// Here user_Id is a long, while the other user id parameters in this class are int.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_ChangePassword(Nullable<long> user_Id, string newPassword, string oldPassword)
        {
            var user_IdParameter = user_Id.HasValue ?
                new ObjectParameter("User_Id", user_Id) :
                new ObjectParameter("User_Id", typeof(long));
    
            var newPasswordParameter = newPassword != null ?
                new ObjectParameter("NewPassword", newPassword) :
                new ObjectParameter("NewPassword", typeof(string));
    
            var oldPasswordParameter = oldPassword != null ?
                new ObjectParameter("OldPassword", oldPassword) :
                new ObjectParameter("OldPassword", typeof(string));
    
            // Both password strings are forwarded exactly as given, with no transformation in this
            // method. A null for either one reaches the procedure as NULL.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_ChangePassword", user_IdParameter, newPasswordParameter, oldPasswordParameter);
        }
    
        /// <summary>
        /// Sends the row key together with the distributor, retailer, date, product, quantity and
        /// audit fields. The int returned is the affected-row count: 0 can mean no row matched, and
        /// -1 is what ADO.NET reports when the procedure turns row counting off.
        /// </summary>
        public virtual int USP_DeleteRetailerSales(Nullable<long> retailer_Sales_ID, string dis_code, string retailerId, Nullable<System.DateTime> date, Nullable<int> productId, Nullable<decimal> quantity, string createdBy, string modifiedBy)
        {
            var retailer_Sales_IDParameter = retailer_Sales_ID.HasValue ?
                new ObjectParameter("Retailer_Sales_ID", retailer_Sales_ID) :
                new ObjectParameter("Retailer_Sales_ID", typeof(long));
    
            var dis_codeParameter = dis_code != null ?
                new ObjectParameter("Dis_code", dis_code) :
                new ObjectParameter("Dis_code", typeof(string));
    
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var productIdParameter = productId.HasValue ?
                new ObjectParameter("ProductId", productId) :
                new ObjectParameter("ProductId", typeof(int));
    
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(decimal));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(string));
    
            // Like every non-generic call here, this completes the command before returning. Any
            // result rows the procedure selects are discarded and not exposed to the caller.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_DeleteRetailerSales", retailer_Sales_IDParameter, dis_codeParameter, retailerIdParameter, dateParameter, productIdParameter, quantityParameter, createdByParameter, modifiedByParameter);
        }
    
        /// <summary>
        /// Mapped through the non-generic ExecuteFunction, so the caller gets back only the
        /// affected-row count and no rows. year travels as a string rather than a number, so its
        /// format is set by the caller and not checked here.
        /// </summary>
        public virtual int USP_DisplayVerificationDetails_ForSIO_New(string year, string disCode, string territoryCode)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_DisplayVerificationDetails_ForSIO_New", yearParameter, disCodeParameter, territoryCodeParameter);
        }
    
        /// <summary>
        /// Each call carries all thirteen input values at once; there is no way to send a single
        /// field. A null field reaches the procedure as NULL, so what an omitted field does to the
        /// stored row depends on the procedure. retunID is a caller-built output parameter, read
        /// after the call as in USP_AddVisit.
        /// </summary>
        public virtual int USP_EditRetailer(string retailer_id, string first_Name, string last_Name, string primary_Mobile, string email, string shop_Address1, string shop_Address2, string shop_Address3, string shop_Address4, string state, string district, string pINCode, string modifiedby, ObjectParameter retunID)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            var first_NameParameter = first_Name != null ?
                new ObjectParameter("First_Name", first_Name) :
                new ObjectParameter("First_Name", typeof(string));
    
            var last_NameParameter = last_Name != null ?
                new ObjectParameter("Last_Name", last_Name) :
                new ObjectParameter("Last_Name", typeof(string));
    
            var primary_MobileParameter = primary_Mobile != null ?
                new ObjectParameter("Primary_Mobile", primary_Mobile) :
                new ObjectParameter("Primary_Mobile", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var shop_Address1Parameter = shop_Address1 != null ?
                new ObjectParameter("Shop_Address1", shop_Address1) :
                new ObjectParameter("Shop_Address1", typeof(string));
    
            var shop_Address2Parameter = shop_Address2 != null ?
                new ObjectParameter("Shop_Address2", shop_Address2) :
                new ObjectParameter("Shop_Address2", typeof(string));
    
            var shop_Address3Parameter = shop_Address3 != null ?
                new ObjectParameter("Shop_Address3", shop_Address3) :
                new ObjectParameter("Shop_Address3", typeof(string));
    
            var shop_Address4Parameter = shop_Address4 != null ?
                new ObjectParameter("Shop_Address4", shop_Address4) :
                new ObjectParameter("Shop_Address4", typeof(string));
    
            var stateParameter = state != null ?
                new ObjectParameter("State", state) :
                new ObjectParameter("State", typeof(string));
    
            var districtParameter = district != null ?
                new ObjectParameter("District", district) :
                new ObjectParameter("District", typeof(string));
    
            // pINCode is a string here, while USP_Get_Pincode takes its code as an int. A code
            // such as 012345 keeps its leading zero on this path but not on that one.
            var pINCodeParameter = pINCode != null ?
                new ObjectParameter("PINCode", pINCode) :
                new ObjectParameter("PINCode", typeof(string));
    
            var modifiedbyParameter = modifiedby != null ?
                new ObjectParameter("Modifiedby", modifiedby) :
                new ObjectParameter("Modifiedby", typeof(string));
    
            // The thirteen built parameters are followed by the caller's retunID, passed through
            // unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_EditRetailer", retailer_idParameter, first_NameParameter, last_NameParameter, primary_MobileParameter, emailParameter, shop_Address1Parameter, shop_Address2Parameter, shop_Address3Parameter, shop_Address4Parameter, stateParameter, districtParameter, pINCodeParameter, modifiedbyParameter, retunID);
        }
    
        /// <summary>
        /// Returns one string for each row the procedure produces. ObjectResult is forward-only, so
        /// a caller that needs the values more than once should copy them first, for example with
        /// ToList.
        /// </summary>
        public virtual ObjectResult<string> USP_Get_EmpState(Nullable<int> loginID)
        {
            var loginIDParameter = loginID.HasValue ?
                new ObjectParameter("LoginID", loginID) :
                new ObjectParameter("LoginID", typeof(int));
    
            // The command runs when this method is called, and rows are read only as the caller
            // enumerates. Leaving the result unread and undisposed keeps the reader open on the
            // context's connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_Get_EmpState", loginIDParameter);
        }
    
        /// <summary>
        /// pnCode is an int, so a code written with leading zeros, such as 012345, reaches the
        /// procedure as 12345. Each returned row is materialized into a USP_Get_Pincode_Result as
        /// the sequence is enumerated.
        /// </summary>
        public virtual ObjectResult<USP_Get_Pincode_Result> USP_Get_Pincode(Nullable<int> pnCode, string stat)
        {
            var pnCodeParameter = pnCode.HasValue ?
                new ObjectParameter("PnCode", pnCode) :
                new ObjectParameter("PnCode", typeof(int));
    
            var statParameter = stat != null ?
                new ObjectParameter("Stat", stat) :
                new ObjectParameter("Stat", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Get_Pincode_Result>("USP_Get_Pincode", pnCodeParameter, statParameter);
        }
    
        /// <summary>
        /// Takes no parameters. Rows become USP_GetCompanyDetails_Result objects one at a time
        /// during enumeration, and the reader stays open until enumeration ends or the result is
        /// disposed.
        /// </summary>
        public virtual ObjectResult<USP_GetCompanyDetails_Result> USP_GetCompanyDetails()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetCompanyDetails_Result>("USP_GetCompanyDetails");
        }
    
        /// <summary>
        /// context is an ordinary string argument sent as the "Context" parameter and has nothing
        /// to do with the DbContext instance. USP_InsertCompetitorSales sends a parameter with the
        /// same name and type.
        /// </summary>
        public virtual ObjectResult<USP_GetCompetitorSalesDetails_Result> USP_GetCompetitorSalesDetails(string retailerID, string context)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var contextParameter = context != null ?
                new ObjectParameter("Context", context) :
                new ObjectParameter("Context", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetCompetitorSalesDetails_Result>("USP_GetCompetitorSalesDetails", retailerIDParameter, contextParameter);
        }
    
        /// <summary>
        /// Both identifiers are strings here, including userID, while the retailer queries below
        /// take the user id as an int. The result is a sequence of plain strings rather than a
        /// mapped result type.
        /// </summary>
        public virtual ObjectResult<string> USP_GETDISTRIBUTORDETAILS(string userID, string dis_Code)
        {
            var userIDParameter = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));
    
            var dis_CodeParameter = dis_Code != null ?
                new ObjectParameter("Dis_Code", dis_Code) :
                new ObjectParameter("Dis_Code", typeof(string));
    
            // A null userID or dis_Code is sent as NULL. How the procedure treats a missing filter
            // cannot be seen from here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GETDISTRIBUTORDETAILS", userIDParameter, dis_CodeParameter);
        }
    
        /// <summary>
        /// Filters by a single territoryCode string. A null is sent as NULL, and the rows that come
        /// back for NULL are decided by the procedure.
        /// </summary>
        public virtual ObjectResult<USP_GetDistributorDetailsForSpecificTSH_Result> USP_GetDistributorDetailsForSpecificTSH(string territoryCode)
        {
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetDistributorDetailsForSpecificTSH_Result>("USP_GetDistributorDetailsForSpecificTSH", territoryCodeParameter);
        }
    
        /// <summary>
        /// Takes three optional string filters, each sent as NULL when absent. The procedure name
        /// must be kept exactly as written, spelling included, because it is the key EF uses to
        /// find the function import.
        /// </summary>
        public virtual ObjectResult<USP_GetGeograpgyDetails_FromView_Result> USP_GetGeograpgyDetails_FromView(string geographyCode, string geographyType, string geographyHeadCode)
        {
            var geographyCodeParameter = geographyCode != null ?
                new ObjectParameter("GeographyCode", geographyCode) :
                new ObjectParameter("GeographyCode", typeof(string));
    
            var geographyTypeParameter = geographyType != null ?
                new ObjectParameter("GeographyType", geographyType) :
                new ObjectParameter("GeographyType", typeof(string));
    
            var geographyHeadCodeParameter = geographyHeadCode != null ?
                new ObjectParameter("GeographyHeadCode", geographyHeadCode) :
                new ObjectParameter("GeographyHeadCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetGeograpgyDetails_FromView_Result>("USP_GetGeograpgyDetails_FromView", geographyCodeParameter, geographyTypeParameter, geographyHeadCodeParameter);
        }
    
        /// <summary>
        /// Takes the same USERID argument as USP_GETRETAILERSDETAILS. The two differ only in which
        /// procedure runs and which result type the rows are mapped onto.
        /// </summary>
        public virtual ObjectResult<USP_GETRETAILERS_Result> USP_GETRETAILERS(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GETRETAILERS_Result>("USP_GETRETAILERS", uSERIDParameter);
        }
    
        /// <summary>
        /// Argument handling is identical to USP_GETRETAILERS. Because the result type is
        /// different, the columns are mapped onto a different set of properties.
        /// </summary>
        public virtual ObjectResult<USP_GETRETAILERSDETAILS_Result> USP_GETRETAILERSDETAILS(Nullable<int> uSERID)
        {
            var uSERIDParameter = uSERID.HasValue ?
                new ObjectParameter("USERID", uSERID) :
                new ObjectParameter("USERID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GETRETAILERSDETAILS_Result>("USP_GETRETAILERSDETAILS", uSERIDParameter);
        }
    
        /// <summary>
        /// The command executes as soon as this method is called. Only the reading of rows into
        /// Usp_GetVisitCount_Result objects waits until the caller enumerates.
        /// </summary>
        public virtual ObjectResult<Usp_GetVisitCount_Result> Usp_GetVisitCount(Nullable<int> userID)
        {
            var userIDParameter = userID.HasValue ?
                new ObjectParameter("userID", userID) :
                new ObjectParameter("userID", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Usp_GetVisitCount_Result>("Usp_GetVisitCount", userIDParameter);
        }
    
        /// <summary>
        /// Uses the generic overload, so the procedure's output comes back as strings instead of a
        /// row count. productId is a decimal here, while USP_DeleteRetailerSales takes its
        /// ProductId as an int.
        /// </summary>
        public virtual ObjectResult<string> USP_InsertCompetitor(Nullable<decimal> productId, string productName, string groupName, string productShortName, string prod_code, string prod_uom, Nullable<bool> recordStatus, string createdBy)
        {
            var productIdParameter = productId.HasValue ?
                new ObjectParameter("ProductId", productId) :
                new ObjectParameter("ProductId", typeof(decimal));
    
            var productNameParameter = productName != null ?
                new ObjectParameter("ProductName", productName) :
                new ObjectParameter("ProductName", typeof(string));
    
            var groupNameParameter = groupName != null ?
                new ObjectParameter("GroupName", groupName) :
                new ObjectParameter("GroupName", typeof(string));
    
            var productShortNameParameter = productShortName != null ?
                new ObjectParameter("ProductShortName", productShortName) :
                new ObjectParameter("ProductShortName", typeof(string));
    
            var prod_codeParameter = prod_code != null ?
                new ObjectParameter("prod_code", prod_code) :
                new ObjectParameter("prod_code", typeof(string));
    
            var prod_uomParameter = prod_uom != null ?
                new ObjectParameter("prod_uom", prod_uom) :
                new ObjectParameter("prod_uom", typeof(string));
    
            // A null recordStatus is sent as NULL typed as bool, which is distinct from false.
            // Passing false sends an explicit false value.
            var recordStatusParameter = recordStatus.HasValue ?
                new ObjectParameter("RecordStatus", recordStatus) :
                new ObjectParameter("RecordStatus", typeof(bool));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            // The returned ObjectResult holds the database reader. Enumerating it to the end, or
            // disposing it, releases the connection so the next command on this context can run.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_InsertCompetitor", productIdParameter, productNameParameter, groupNameParameter, productShortNameParameter, prod_codeParameter, prod_uomParameter, recordStatusParameter, createdByParameter);
        }
    
        /// <summary>
        /// autoID is a caller-built output parameter, handled like retunID. brand_Rev is a double,
        /// unlike the decimal amounts used by the visit methods, so fractional values can pick up
        /// binary rounding; 0.1, for example, has no exact double representation.
        /// </summary>
        public virtual int USP_InsertCompetitorSales(string retailerId, string cID, string brand_Id, Nullable<double> brand_Rev, string context, string channel, string createdBy, ObjectParameter autoID)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            var cIDParameter = cID != null ?
                new ObjectParameter("CID", cID) :
                new ObjectParameter("CID", typeof(string));
    
            var brand_IdParameter = brand_Id != null ?
                new ObjectParameter("Brand_Id", brand_Id) :
                new ObjectParameter("Brand_Id", typeof(string));
    
            var brand_RevParameter = brand_Rev.HasValue ?
                new ObjectParameter("Brand_Rev", brand_Rev) :
                new ObjectParameter("Brand_Rev", typeof(double));
    
            var contextParameter = context != null ?
                new ObjectParameter("Context", context) :
                new ObjectParameter("Context", typeof(string));
    
            var channelParameter = channel != null ?
                new ObjectParameter("Channel", channel) :
                new ObjectParameter("Channel", typeof(string));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            // The seven built parameters are followed by autoID. Its Value can be read as soon as
            // this returns, because the non-generic call finishes the command before returning.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertCompetitorSales", retailerIdParameter, cIDParameter, brand_IdParameter, brand_RevParameter, contextParameter, channelParameter, createdByParameter, autoID);
        }
    
        /// <summary>
        /// Sends a user id, a setting id and name, and three free-text values. There is no output
        /// parameter, so the affected-row count is the caller's only feedback.
        /// </summary>
        public virtual int USP_InsertProfileSet(Nullable<int> user_Id, Nullable<int> setting_Id, string setting_Name, string setting_Value_1, string setting_Value_2, string setting_Value_3)
        {
            var user_IdParameter = user_Id.HasValue ?
                new ObjectParameter("User_Id", user_Id) :
                new ObjectParameter("User_Id", typeof(int));
    
            var setting_IdParameter = setting_Id.HasValue ?
                new ObjectParameter("Setting_Id", setting_Id) :
                new ObjectParameter("Setting_Id", typeof(int));
    
            var setting_NameParameter = setting_Name != null ?
                new ObjectParameter("Setting_Name", setting_Name) :
                new ObjectParameter("Setting_Name", typeof(string));
    
            var setting_Value_1Parameter = setting_Value_1 != null ?
                new ObjectParameter("Setting_Value_1", setting_Value_1) :
                new ObjectParameter("Setting_Value_1", typeof(string));
    
            var setting_Value_2Parameter = setting_Value_2 != null ?
                new ObjectParameter("Setting_Value_2", setting_Value_2) :
                new ObjectParameter("Setting_Value_2", typeof(string));
    
            var setting_Value_3Parameter = setting_Value_3 != null ?
                new ObjectParameter("Setting_Value_3", setting_Value_3) :
                new ObjectParameter("Setting_Value_3", typeof(string));
    
            // All six values are optional at this level. Whether a NULL setting value overwrites
            // or is ignored is up to the procedure.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertProfileSet", user_IdParameter, setting_IdParameter, setting_NameParameter, setting_Value_1Parameter, setting_Value_2Parameter, setting_Value_3Parameter);
        }
    
        /// <summary>
        /// The largest call here, with eighteen inputs plus two caller-built output parameters,
        /// visitID and visitID2. Coordinates are passed longitude first, then latitude, which is
        /// the reverse of USP_AddVisit's lat then long order. Both are strings, so swapping them at
        /// a call site still compiles.
        /// </summary>
        public virtual int USP_InsertRCCommentary(string retailer_ID, string longitude, string latitude, Nullable<int> user_ID, string visitRatingRaltevio, string visitRatingRaltevioMkt, Nullable<decimal> orderValue, Nullable<System.DateTime> visitPlanDt, Nullable<System.DateTime> vistActulDateTime, string visitStatus, string channelofConfirmation, Nullable<System.DateTime> collateralConfirmationDate, string collateralType, string collateralStatus, string collateralURL, string collateralDetails, Nullable<bool> giftCataLog, Nullable<bool> paybackCard, ObjectParameter visitID, ObjectParameter visitID2)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var longitudeParameter = longitude != null ?
                new ObjectParameter("Longitude", longitude) :
                new ObjectParameter("Longitude", typeof(string));
    
            var latitudeParameter = latitude != null ?
                new ObjectParameter("Latitude", latitude) :
                new ObjectParameter("Latitude", typeof(string));
    
            var user_IDParameter = user_ID.HasValue ?
                new ObjectParameter("User_ID", user_ID) :
                new ObjectParameter("User_ID", typeof(int));
    
            var visitRatingRaltevioParameter = visitRatingRaltevio != null ?
                new ObjectParameter("VisitRatingRaltevio", visitRatingRaltevio) :
                new ObjectParameter("VisitRatingRaltevio", typeof(string));
    
            var visitRatingRaltevioMktParameter = visitRatingRaltevioMkt != null ?
                new ObjectParameter("VisitRatingRaltevioMkt", visitRatingRaltevioMkt) :
                new ObjectParameter("VisitRatingRaltevioMkt", typeof(string));
    
            var orderValueParameter = orderValue.HasValue ?
                new ObjectParameter("OrderValue", orderValue) :
                new ObjectParameter("OrderValue", typeof(decimal));
    
            var visitPlanDtParameter = visitPlanDt.HasValue ?
                new ObjectParameter("VisitPlanDt", visitPlanDt) :
                new ObjectParameter("VisitPlanDt", typeof(System.DateTime));
    
            // The parameter name string must stay spelled as the model declares it, because EF
            // matches it against the function import.
            var vistActulDateTimeParameter = vistActulDateTime.HasValue ?
                new ObjectParameter("VistActulDateTime", vistActulDateTime) :
                new ObjectParameter("VistActulDateTime", typeof(System.DateTime));
    
            var visitStatusParameter = visitStatus != null ?
                new ObjectParameter("VisitStatus", visitStatus) :
                new ObjectParameter("VisitStatus", typeof(string));
    
            var channelofConfirmationParameter = channelofConfirmation != null ?
                new ObjectParameter("ChannelofConfirmation", channelofConfirmation) :
                new ObjectParameter("ChannelofConfirmation", typeof(string));
    
            var collateralConfirmationDateParameter = collateralConfirmationDate.HasValue ?
                new ObjectParameter("CollateralConfirmationDate", collateralConfirmationDate) :
                new ObjectParameter("CollateralConfirmationDate", typeof(System.DateTime));
    
            var collateralTypeParameter = collateralType != null ?
                new ObjectParameter("CollateralType", collateralType) :
                new ObjectParameter("CollateralType", typeof(string));
    
            var collateralStatusParameter = collateralStatus != null ?
                new ObjectParameter("CollateralStatus", collateralStatus) :
                new ObjectParameter("CollateralStatus", typeof(string));
    
            var collateralURLParameter = collateralURL != null ?
                new ObjectParameter("CollateralURL", collateralURL) :
                new ObjectParameter("CollateralURL", typeof(string));
    
            var collateralDetailsParameter = collateralDetails != null ?
                new ObjectParameter("CollateralDetails", collateralDetails) :
                new ObjectParameter("CollateralDetails", typeof(string));
    
            // giftCataLog and paybackCard follow the nullable-bool rule: null sends NULL, and
            // false sends an explicit false.
            var giftCataLogParameter = giftCataLog.HasValue ?
                new ObjectParameter("GiftCataLog", giftCataLog) :
                new ObjectParameter("GiftCataLog", typeof(bool));
    
            var paybackCardParameter = paybackCard.HasValue ?
                new ObjectParameter("PaybackCard", paybackCard) :
                new ObjectParameter("PaybackCard", typeof(bool));
    
            // Both output parameters come after the eighteen inputs. Their Values can be read once
            // this call returns, because the non-generic ExecuteFunction completes the command
            // before returning.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertRCCommentary", retailer_IDParameter, longitudeParameter, latitudeParameter, user_IDParameter, visitRatingRaltevioParameter, visitRatingRaltevioMktParameter, orderValueParameter, visitPlanDtParameter, vistActulDateTimeParameter, visitStatusParameter, channelofConfirmationParameter, collateralConfirmationDateParameter, collateralTypeParameter, collateralStatusParameter, collateralURLParameter, collateralDetailsParameter, giftCataLogParameter, paybackCardParameter, visitID, visitID2);
        }
    }
}
