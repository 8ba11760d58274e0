/*
 * Exposes a set of database stored procedures as typed methods on the entity context. Each method
 * packs its arguments into ObjectParameter objects and runs the procedure through the
 * ObjectContext that sits behind the DbContext. An argument that is null, or a nullable with no
 * value, is still sent, as a parameter typed only by its CLR type, so the procedure receives NULL
 * rather than missing the parameter. Methods returning ObjectResult stream rows mapped to result
 * classes, and methods returning int run a procedure for its effect. Where a caller hands in its
 * own ObjectParameter, the procedure writes an output value into it.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class RC_MobileEntities : DbContext
    {
        /// <summary>
        /// Runs usp_getCPBusinessPlanPieChartInfo and maps each returned row onto
        /// usp_getCPBusinessPlanPieChartInfo_Result. Both filters are strings, so the year travels
        /// as text exactly as the caller supplies it.
        /// </summary>
        public virtual ObjectResult<usp_getCPBusinessPlanPieChartInfo_Result> usp_getCPBusinessPlanPieChartInfo(string retailer_Id, string year)
        {
            // When retailer_Id is null, the parameter is built from typeof(string) instead of a
            // value. This gives Entity Framework the parameter's type while its value stays null,
            // and the database receives NULL. For example, calling with ("R1", null) sends
            // Retailer_Id = 'R1' and Year = NULL.
            var retailer_IdParameter = retailer_Id != null ?
                new ObjectParameter("Retailer_Id", retailer_Id) :
                new ObjectParameter("Retailer_Id", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            // The cast to IObjectContextAdapter reaches the ObjectContext that DbContext wraps,
            // because ExecuteFunction lives there. The returned ObjectResult reads rows from an
            // open data reader and can be enumerated only once; a second enumeration throws.
            // Callers that need the rows twice should copy them into a list first.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getCPBusinessPlanPieChartInfo_Result>("usp_getCPBusinessPlanPieChartInfo", retailer_IdParameter, yearParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the function name. Each row is a
        /// single nullable integer column, and a NULL in the database arrives as an int? without a
        /// value.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_SelectYearCPDashboard()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_SelectYearCPDashboard");
        }
    
        /// <summary>
        /// Follows the pie chart call with one more filter, GroupName. Each of the three strings is
        /// sent as NULL when the caller passes null, so a null groupName never drops the parameter
        /// from the call.
        /// </summary>
        public virtual ObjectResult<usp_getCPBusinessPlanBarChartInfo_Result> usp_getCPBusinessPlanBarChartInfo(string retailer_Id, string year, string groupName)
        {
            var retailer_IdParameter = retailer_Id != null ?
                new ObjectParameter("Retailer_Id", retailer_Id) :
                new ObjectParameter("Retailer_Id", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            var groupNameParameter = groupName != null ?
                new ObjectParameter("GroupName", groupName) :
                new ObjectParameter("GroupName", typeof(string));
    
            // The names given to each ObjectParameter ("Retailer_Id", "Year", "GroupName") are
            // what link them to the function import's parameters. Renaming one here must be
            // matched in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<usp_getCPBusinessPlanBarChartInfo_Result>("usp_getCPBusinessPlanBarChartInfo", retailer_IdParameter, yearParameter, groupNameParameter);
        }
    
        /// <summary>
        /// Takes one retailer id, sent under the name "RetailerId", and returns
        /// USP_GetRoundCalculatedPoints_New_Result rows. The casing of parameter names varies
        /// between methods in this class, and each must be copied exactly from its own import.
        /// </summary>
        public virtual ObjectResult<USP_GetRoundCalculatedPoints_New_Result> USP_GetRoundCalculatedPoints_New(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRoundCalculatedPoints_New_Result>("USP_GetRoundCalculatedPoints_New", retailerIdParameter);
        }
    
        /// <summary>
        /// Mixes reference and value-type arguments. The two strings fall back to typeof(string)
        /// when null, and the nullable programId falls back to typeof(int).
        /// </summary>
        public virtual ObjectResult<USP_GETRETAILERFORSEACH_ThreeDContest_Result> USP_GETRETAILERFORSEACH_ThreeDContest(string userId, string searchParam, Nullable<int> programId)
        {
            var userIdParameter = userId != null ?
                new ObjectParameter("UserId", userId) :
                new ObjectParameter("UserId", typeof(string));
    
            var searchParamParameter = searchParam != null ?
                new ObjectParameter("SearchParam", searchParam) :
                new ObjectParameter("SearchParam", typeof(string));
    
            // A programId of 7 is boxed into the parameter as 7. A programId of null yields an
            // int-typed parameter with no value, which the procedure sees as NULL rather than 0.
            var programIdParameter = programId.HasValue ?
                new ObjectParameter("ProgramId", programId) :
                new ObjectParameter("ProgramId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GETRETAILERFORSEACH_ThreeDContest_Result>("USP_GETRETAILERFORSEACH_ThreeDContest", userIdParameter, searchParamParameter, programIdParameter);
        }
    
        /// <summary>
        /// Returns ObjectResult&lt;string&gt;, so each row is read as a single text column instead
        /// of a complex type. An empty result set gives an empty sequence, not null.
        /// </summary>
        public virtual ObjectResult<string> USP_GetStateNameFarmerDataCollection(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetStateNameFarmerDataCollection", retailerIDParameter);
        }
    
        /// <summary>
        /// Runs USP_InsertUpdateFarmerDetails for its effect. The int comes from the non-generic
        /// ExecuteFunction and is the affected-row count reported by the database, which can be -1
        /// when the procedure suppresses counts. The caller must create the status ObjectParameter
        /// itself, with the name and type the import expects, and read status.Value after the call
        /// returns.
        /// </summary>
        public virtual int USP_InsertUpdateFarmerDetails(string retailerID, string farmerDetails, ObjectParameter status)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var farmerDetailsParameter = farmerDetails != null ?
                new ObjectParameter("FarmerDetails", farmerDetails) :
                new ObjectParameter("FarmerDetails", typeof(string));
    
            // status is forwarded as given, after the two input parameters, and is not checked for
            // null here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertUpdateFarmerDetails", retailerIDParameter, farmerDetailsParameter, status);
        }
    
        /// <summary>
        /// Single-argument query returning USP_CEPDashboardProductPurchase_Result rows for one
        /// retailer id; a null id is sent as NULL.
        /// </summary>
        public virtual ObjectResult<USP_CEPDashboardProductPurchase_Result> USP_CEPDashboardProductPurchase(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CEPDashboardProductPurchase_Result>("USP_CEPDashboardProductPurchase", retailerIDParameter);
        }
    
        /// <summary>
        /// Maps rows onto USP_CEPDashboard_Result1, a distinct class from the similarly named
        /// result types, so code consuming this method must use that exact type.
        /// </summary>
        public virtual ObjectResult<USP_CEPDashboard_Result1> USP_CEPDashboard(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CEPDashboard_Result1>("USP_CEPDashboard", retailerIDParameter);
        }
    
        /// <summary>
        /// Reads USP_GetRetailerDisplayContest_Result rows for one retailer id parameter named
        /// "RetailerId".
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerDisplayContest_Result> USP_GetRetailerDisplayContest(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerDisplayContest_Result>("USP_GetRetailerDisplayContest", retailerIdParameter);
        }
    
        /// <summary>
        /// Calls sp_InsertDisplayContest with nine inputs and one output. The return value is the
        /// affected-row count. The message parameter, created by the caller, receives the
        /// procedure's output value and should be read after the call.
        /// </summary>
        public virtual int sp_InsertDisplayContest(string retailerID, string userID, Nullable<decimal> cumulativePurchase, Nullable<decimal> inventory, string rating, string image_URL, string lat, string @long, Nullable<int> displayContestId, ObjectParameter message)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var userIDParameter = userID != null ?
                new ObjectParameter("UserID", userID) :
                new ObjectParameter("UserID", typeof(string));
    
            // The nullable decimals cumulativePurchase and inventory are typed as decimal when
            // empty, so zero and missing reach the procedure differently: 0m is sent as 0, and
            // null is sent as NULL.
            var cumulativePurchaseParameter = cumulativePurchase.HasValue ?
                new ObjectParameter("CumulativePurchase", cumulativePurchase) :
                new ObjectParameter("CumulativePurchase", typeof(decimal));
    
            var inventoryParameter = inventory.HasValue ?
                new ObjectParameter("Inventory", inventory) :
                new ObjectParameter("Inventory", typeof(decimal));
    
            var ratingParameter = rating != null ?
                new ObjectParameter("Rating", rating) :
                new ObjectParameter("Rating", typeof(string));
    
            // This parameter is named "image_URL", unlike the PascalCase names around it, and must
            // stay as written to match the import.
            var image_URLParameter = image_URL != null ?
                new ObjectParameter("image_URL", image_URL) :
                new ObjectParameter("image_URL", typeof(string));
    
            var latParameter = lat != null ?
                new ObjectParameter("Lat", lat) :
                new ObjectParameter("Lat", typeof(string));
    
            // The argument is written @long because long is a C# keyword; the @ only escapes it,
            // and the value is sent under the name "Long". Like lat, it is a string, so
            // coordinates arrive as whatever text the caller passes.
            var longParameter = @long != null ?
                new ObjectParameter("Long", @long) :
                new ObjectParameter("Long", typeof(string));
    
            var displayContestIdParameter = displayContestId.HasValue ?
                new ObjectParameter("DisplayContestId", displayContestId) :
                new ObjectParameter("DisplayContestId", typeof(int));
    
            // message is appended after all nine inputs, which follow the order in which they are
            // built above.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_InsertDisplayContest", retailerIDParameter, userIDParameter, cumulativePurchaseParameter, inventoryParameter, ratingParameter, image_URLParameter, latParameter, longParameter, displayContestIdParameter, message);
        }
    
        /// <summary>
        /// Looks up rows keyed by a nullable display contest id. Passing null still sends an
        /// int-typed DisplayContestId parameter with a NULL value instead of omitting it.
        /// </summary>
        public virtual ObjectResult<USP_GET_DisplayContestRatingMaster_Result> USP_GET_DisplayContestRatingMaster(Nullable<int> displayContestId)
        {
            var displayContestIdParameter = displayContestId.HasValue ?
                new ObjectParameter("DisplayContestId", displayContestId) :
                new ObjectParameter("DisplayContestId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GET_DisplayContestRatingMaster_Result>("USP_GET_DisplayContestRatingMaster", displayContestIdParameter);
        }
    
        /// <summary>
        /// Takes a single nullable int, empId, which becomes an int-typed NULL when empty, and
        /// returns USP_GetSIOThreeDContestEnable_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_GetSIOThreeDContestEnable_Result> USP_GetSIOThreeDContestEnable(Nullable<int> empId)
        {
            var empIdParameter = empId.HasValue ?
                new ObjectParameter("EmpId", empId) :
                new ObjectParameter("EmpId", typeof(int));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetSIOThreeDContestEnable_Result>("USP_GetSIOThreeDContestEnable", empIdParameter);
        }
    
        /// <summary>
        /// Runs USP_RetailAuditRetailerEnrollment with seven string inputs and two caller-owned
        /// output parameters, message and returnRetailerId. The caller must create both outputs
        /// with names and types matching the import. After the call, their Value properties hold
        /// what the procedure wrote, and the int result is the affected-row count.
        /// </summary>
        public virtual int USP_RetailAuditRetailerEnrollment(string firm_Name, string first_Name, string last_Name, string primary_Mobile, string pINCode, string enrollmentSource, string enrolledBy, ObjectParameter message, ObjectParameter returnRetailerId)
        {
            var firm_NameParameter = firm_Name != null ?
                new ObjectParameter("Firm_Name", firm_Name) :
                new ObjectParameter("Firm_Name", typeof(string));
    
            var first_NameParameter = first_Name != null ?
                new ObjectParameter("First_Name", first_Name) :
                new ObjectParameter("First_Name", typeof(string));
    
            var last_NameParameter = last_Name != null ?
                new ObjectParameter("Last_Name", last_Name) :
                new ObjectParameter("Last_Name", typeof(string));
    
            var primary_MobileParameter = primary_Mobile != null ?
                new ObjectParameter("Primary_Mobile", primary_Mobile) :
                new ObjectParameter("Primary_Mobile", typeof(string));
    
            // The value is sent under the name "PINCode"; the C# argument name does not affect the
            // call.
            var pINCodeParameter = pINCode != null ?
                new ObjectParameter("PINCode", pINCode) :
                new ObjectParameter("PINCode", typeof(string));
    
            var enrollmentSourceParameter = enrollmentSource != null ?
                new ObjectParameter("EnrollmentSource", enrollmentSource) :
                new ObjectParameter("EnrollmentSource", typeof(string));
    
            var enrolledByParameter = enrolledBy != null ?
                new ObjectParameter("EnrolledBy", enrolledBy) :
                new ObjectParameter("EnrolledBy", typeof(string));
    
            // The two output parameters come last, message before returnRetailerId, after the
            // inputs in argument order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_RetailAuditRetailerEnrollment", firm_NameParameter, first_NameParameter, last_NameParameter, primary_MobileParameter, pINCodeParameter, enrollmentSourceParameter, enrolledByParameter, message, returnRetailerId);
        }
    
        /// <summary>
        /// Fetches USP_GetRetailerMasterDetails_Result rows for one retailer id, sending NULL when
        /// it is null.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerMasterDetails_Result> USP_GetRetailerMasterDetails(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerMasterDetails_Result>("USP_GetRetailerMasterDetails", retailerIDParameter);
        }
    
        /// <summary>
        /// Unlike the other methods with output parameters, this one also returns rows. With a
        /// row-returning procedure, output values only arrive after the result set has been read.
        /// Read status.Value and message.Value only after the ObjectResult has been fully
        /// enumerated or disposed; earlier they may still be unset.
        /// </summary>
        public virtual ObjectResult<USP_AddSalesValidation_Retailer_NAV_TerritoryCode_Result> USP_AddSalesValidation_Retailer_NAV_TerritoryCode(string dist_Code, string year, string month, string nav_Id, string territoryCode, ObjectParameter status, ObjectParameter message)
        {
            var dist_CodeParameter = dist_Code != null ?
                new ObjectParameter("Dist_Code", dist_Code) :
                new ObjectParameter("Dist_Code", typeof(string));
    
            var yearParameter = year != null ?
                new ObjectParameter("Year", year) :
                new ObjectParameter("Year", typeof(string));
    
            // Year and month are both strings, so a month of "3" or "03" is passed exactly as
            // given; no formatting happens in this method.
            var monthParameter = month != null ?
                new ObjectParameter("Month", month) :
                new ObjectParameter("Month", typeof(string));
    
            var nav_IdParameter = nav_Id != null ?
                new ObjectParameter("Nav_Id", nav_Id) :
                new ObjectParameter("Nav_Id", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            // status and message follow the five inputs, in that order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_AddSalesValidation_Retailer_NAV_TerritoryCode_Result>("USP_AddSalesValidation_Retailer_NAV_TerritoryCode", dist_CodeParameter, yearParameter, monthParameter, nav_IdParameter, territoryCodeParameter, status, message);
        }
    
        /// <summary>
        /// Two string inputs are sent under "RetailerId" and "ENV", each becoming NULL when null.
        /// Returns spGetMyPanCardDetailsNew_Result1 rows.
        /// </summary>
        public virtual ObjectResult<spGetMyPanCardDetailsNew_Result1> spGetMyPanCardDetailsNew(string retailerId, string eNV)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            var eNVParameter = eNV != null ?
                new ObjectParameter("ENV", eNV) :
                new ObjectParameter("ENV", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetMyPanCardDetailsNew_Result1>("spGetMyPanCardDetailsNew", retailerIdParameter, eNVParameter);
        }
    
        /// <summary>
        /// Calls USP_Update_RetailerDOB with seven inputs and one caller-owned output, result. The
        /// date is a DateTime? that falls back to a DateTime-typed NULL. The two validation flags
        /// are nullable ints that fall back to int-typed NULLs.
        /// </summary>
        public virtual int USP_Update_RetailerDOB(string retailer_id, Nullable<System.DateTime> retailer_DoB, Nullable<int> panValidate, string firmtype, string panNumber, string panImage, Nullable<int> dobValidate, ObjectParameter result)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            // A retailer_DoB with a value is sent as that DateTime, time part included; nothing
            // here truncates it.
            var retailer_DoBParameter = retailer_DoB.HasValue ?
                new ObjectParameter("Retailer_DoB", retailer_DoB) :
                new ObjectParameter("Retailer_DoB", typeof(System.DateTime));
    
            var panValidateParameter = panValidate.HasValue ?
                new ObjectParameter("PanValidate", panValidate) :
                new ObjectParameter("PanValidate", typeof(int));
    
            // "firmtype" and "panNumber" keep lower-case first letters as parameter names and must
            // match the import as written.
            var firmtypeParameter = firmtype != null ?
                new ObjectParameter("firmtype", firmtype) :
                new ObjectParameter("firmtype", typeof(string));
    
            var panNumberParameter = panNumber != null ?
                new ObjectParameter("panNumber", panNumber) :
                new ObjectParameter("panNumber", typeof(string));
    
            var panImageParameter = panImage != null ?
                new ObjectParameter("PanImage", panImage) :
                new ObjectParameter("PanImage", typeof(string));
    
            var dobValidateParameter = dobValidate.HasValue ?
                new ObjectParameter("DobValidate", dobValidate) :
                new ObjectParameter("DobValidate", typeof(int));
    
            // result is the last argument and receives the procedure's output. The returned int is
            // the affected-row count, not that output.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Update_RetailerDOB", retailer_idParameter, retailer_DoBParameter, panValidateParameter, firmtypeParameter, panNumberParameter, panImageParameter, dobValidateParameter, result);
        }
    
        /// <summary>
        /// Reads USP_Check_RetailerDOB_Valid_Result rows for one retailer id named "RetailerId".
        /// </summary>
        public virtual ObjectResult<USP_Check_RetailerDOB_Valid_Result> USP_Check_RetailerDOB_Valid(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Check_RetailerDOB_Valid_Result>("USP_Check_RetailerDOB_Valid", retailerIdParameter);
        }
    
        /// <summary>
        /// Returns each row as a single string. A NULL in that column comes back as a null element,
        /// and no rows give an empty sequence.
        /// </summary>
        public virtual ObjectResult<string> USP_Check_RetailerREJECT_STATUS(string retailerId)
        {
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_Check_RetailerREJECT_STATUS", retailerIdParameter);
        }
    
        /// <summary>
        /// Reads USP_GetLanvolixPointsDetail_Result rows for one retailer id sent as "RetailerID".
        /// </summary>
        public virtual ObjectResult<USP_GetLanvolixPointsDetail_Result> USP_GetLanvolixPointsDetail(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetLanvolixPointsDetail_Result>("USP_GetLanvolixPointsDetail", retailerIDParameter);
        }
    
        /// <summary>
        /// SP_SALESSEARCH_SIOAPP is called through the non-generic ExecuteFunction, so any rows it
        /// selects are not returned; the caller gets only the affected-row count. The two methods
        /// below take the same three arguments and do read rows.
        /// </summary>
        public virtual int SP_SALESSEARCH_SIOAPP(string rETAILERID, string entryDate, string dIS_CODE)
        {
            var rETAILERIDParameter = rETAILERID != null ?
                new ObjectParameter("RETAILERID", rETAILERID) :
                new ObjectParameter("RETAILERID", typeof(string));
    
            // entryDate is a string rather than a DateTime, so its format is whatever the caller
            // passes.
            var entryDateParameter = entryDate != null ?
                new ObjectParameter("EntryDate", entryDate) :
                new ObjectParameter("EntryDate", typeof(string));
    
            var dIS_CODEParameter = dIS_CODE != null ?
                new ObjectParameter("DIS_CODE", dIS_CODE) :
                new ObjectParameter("DIS_CODE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("SP_SALESSEARCH_SIOAPP", rETAILERIDParameter, entryDateParameter, dIS_CODEParameter);
        }
    
        /// <summary>
        /// Takes the same three inputs as SP_SALESSEARCH_SIOAPP but returns
        /// USP_SALESSEARCH_SIOAPPFORPRODUCT_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_SALESSEARCH_SIOAPPFORPRODUCT_Result> USP_SALESSEARCH_SIOAPPFORPRODUCT(string rETAILERID, string entryDate, string dIS_CODE)
        {
            var rETAILERIDParameter = rETAILERID != null ?
                new ObjectParameter("RETAILERID", rETAILERID) :
                new ObjectParameter("RETAILERID", typeof(string));
    
            var entryDateParameter = entryDate != null ?
                new ObjectParameter("EntryDate", entryDate) :
                new ObjectParameter("EntryDate", typeof(string));
    
            var dIS_CODEParameter = dIS_CODE != null ?
                new ObjectParameter("DIS_CODE", dIS_CODE) :
                new ObjectParameter("DIS_CODE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SALESSEARCH_SIOAPPFORPRODUCT_Result>("USP_SALESSEARCH_SIOAPPFORPRODUCT", rETAILERIDParameter, entryDateParameter, dIS_CODEParameter);
        }
    
        /// <summary>
        /// Takes the same three inputs and returns USP_SALESSEARCH_SIOAPP_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_SALESSEARCH_SIOAPP_Result> USP_SALESSEARCH_SIOAPP(string rETAILERID, string entryDate, string dIS_CODE)
        {
            var rETAILERIDParameter = rETAILERID != null ?
                new ObjectParameter("RETAILERID", rETAILERID) :
                new ObjectParameter("RETAILERID", typeof(string));
    
            var entryDateParameter = entryDate != null ?
                new ObjectParameter("EntryDate", entryDate) :
                new ObjectParameter("EntryDate", typeof(string));
    
            var dIS_CODEParameter = dIS_CODE != null ?
                new ObjectParameter("DIS_CODE", dIS_CODE) :
                new ObjectParameter("DIS_CODE", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SALESSEARCH_SIOAPP_Result>("USP_SALESSEARCH_SIOAPP", rETAILERIDParameter, entryDateParameter, dIS_CODEParameter);
        }
    
        /// <summary>
        /// Combines a nullable quiz id with a retailer id. A null quizID gives an int-typed NULL
        /// parameter, and a null retailerId gives a string-typed one.
        /// </summary>
        public virtual ObjectResult<USP_GetQuizDetails_Result> USP_GetQuizDetails(Nullable<int> quizID, string retailerId)
        {
            var quizIDParameter = quizID.HasValue ?
                new ObjectParameter("QuizID", quizID) :
                new ObjectParameter("QuizID", typeof(int));
    
            var retailerIdParameter = retailerId != null ?
                new ObjectParameter("RetailerId", retailerId) :
                new ObjectParameter("RetailerId", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetQuizDetails_Result>("USP_GetQuizDetails", quizIDParameter, retailerIdParameter);
        }
    
        /// <summary>
        /// Calls USP_SaveRetailerSales with ten inputs and no output parameters, so the
        /// affected-row count is the only value returned. Retailer_Sales_ID is a nullable long,
        /// typed as long when empty.
        /// </summary>
        public virtual int USP_SaveRetailerSales(Nullable<long> retailer_Sales_ID, string dis_code, string retailerId, Nullable<System.DateTime> date, Nullable<int> productId, Nullable<decimal> totalQty, Nullable<decimal> scanQty, Nullable<decimal> inputQty, string createdBy, string modifiedBy)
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
    
            // The three quantities are separate nullable decimals. A scanQty of 2.5 with a null
            // inputQty sends 2.5 and NULL, and nothing here checks how they relate to totalQty.
            var totalQtyParameter = totalQty.HasValue ?
                new ObjectParameter("TotalQty", totalQty) :
                new ObjectParameter("TotalQty", typeof(decimal));
    
            var scanQtyParameter = scanQty.HasValue ?
                new ObjectParameter("ScanQty", scanQty) :
                new ObjectParameter("ScanQty", typeof(decimal));
    
            var inputQtyParameter = inputQty.HasValue ?
                new ObjectParameter("InputQty", inputQty) :
                new ObjectParameter("InputQty", typeof(decimal));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new ObjectParameter("ModifiedBy", modifiedBy) :
                new ObjectParameter("ModifiedBy", typeof(string));
    
            // Parameters are forwarded in argument order, from Retailer_Sales_ID through
            // ModifiedBy.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveRetailerSales", retailer_Sales_IDParameter, dis_codeParameter, retailerIdParameter, dateParameter, productIdParameter, totalQtyParameter, scanQtyParameter, inputQtyParameter, createdByParameter, modifiedByParameter);
        }
    
        /// <summary>
        /// Runs USP_LanvolixPointsDeductionForZillion with five inputs and returns
        /// USP_LanvolixPointsDeductionForZillion_Result rows. points and partnerID are nullable
        /// ints, so 0 and null stay distinct and are sent as 0 and NULL.
        /// </summary>
        public virtual ObjectResult<USP_LanvolixPointsDeductionForZillion_Result> USP_LanvolixPointsDeductionForZillion(string retailer_ID, Nullable<int> points, Nullable<int> partnerID, string transaction_type, string earn_ReferenceID)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var pointsParameter = points.HasValue ?
                new ObjectParameter("Points", points) :
                new ObjectParameter("Points", typeof(int));
    
            var partnerIDParameter = partnerID.HasValue ?
                new ObjectParameter("PartnerID", partnerID) :
                new ObjectParameter("PartnerID", typeof(int));
    
            var transaction_typeParameter = transaction_type != null ?
                new ObjectParameter("Transaction_type", transaction_type) :
                new ObjectParameter("Transaction_type", typeof(string));
    
            var earn_ReferenceIDParameter = earn_ReferenceID != null ?
                new ObjectParameter("Earn_ReferenceID", earn_ReferenceID) :
                new ObjectParameter("Earn_ReferenceID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_LanvolixPointsDeductionForZillion_Result>("USP_LanvolixPointsDeductionForZillion", retailer_IDParameter, pointsParameter, partnerIDParameter, transaction_typeParameter, earn_ReferenceIDParameter);
        }
    
        /// <summary>
        /// Pairs a nullable segment id, typed as int when empty, with a retailer id, and returns
        /// USP_GetRetailerAcreNextEnableStatus_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerAcreNextEnableStatus_Result> USP_GetRetailerAcreNextEnableStatus(Nullable<int> segmentID, string retailerID)
        {
            var segmentIDParameter = segmentID.HasValue ?
                new ObjectParameter("SegmentID", segmentID) :
                new ObjectParameter("SegmentID", typeof(int));
    
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerAcreNextEnableStatus_Result>("USP_GetRetailerAcreNextEnableStatus", segmentIDParameter, retailerIDParameter);
        }
    
        /// <summary>
        /// Takes a single string, code, sent as "Code" or as a string-typed NULL, and returns
        /// USP_SelectRetailerStatus_Result rows.
        /// </summary>
        public virtual ObjectResult<USP_SelectRetailerStatus_Result> USP_SelectRetailerStatus(string code)
        {
            var codeParameter = code != null ?
                new ObjectParameter("Code", code) :
                new ObjectParameter("Code", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SelectRetailerStatus_Result>("USP_SelectRetailerStatus", codeParameter);
        }
    }
}
