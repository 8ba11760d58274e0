/*
 * Exposes database stored procedures as typed C# methods on the RC_MobileEntities DbContext. Every
 * method follows the same path: it turns each argument into an ObjectParameter named after the
 * procedure's parameter, using a typed parameter with no value when the argument is null. It then
 * passes them through the underlying ObjectContext to ExecuteFunction under the function-import
 * name. Methods returning int run the procedure for its effects and return the affected-row count
 * ExecuteFunction reports, while methods returning ObjectResult stream rows mapped to a result
 * type or to nullable scalars. The methods keep no fields of their own, and nothing here makes one
 * call depend on another having run first.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    
    public partial class RC_MobileEntities : DbContext
    {
        /// <summary>
        /// Sends the four string arguments to the USP_InsertTestimonialDetails function import and
        /// returns the affected-row count ExecuteFunction reports. It is virtual, like every method
        /// here, so a subclass can replace it without touching the database.
        /// </summary>
        public virtual int USP_InsertTestimonialDetails(string retailerID, string channel, string coll_url, string coll_details)
        {
            // A null argument cannot give ObjectParameter its type by inference, so the
            // typeof(string) overload is used instead. That overload declares the parameter's type
            // and leaves its value unset, which sends a database null. An empty string is not
            // null, so it takes the first branch and is sent as an actual empty value.
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            var channelParameter = channel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", channel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", coll_url) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", typeof(string));
    
            var coll_detailsParameter = coll_details != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", coll_details) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", typeof(string));
    
            // The cast reaches the ObjectContext that DbContext wraps, because function imports
            // run through ObjectContext. The first string must match the function-import name in
            // the model exactly. The parameters are passed positionally, in the same order as the
            // C# arguments.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertTestimonialDetails", retailerIDParameter, channelParameter, coll_urlParameter, coll_detailsParameter);
        }
    
        /// <summary>
        /// Registers a user's device details by sending eight strings to USP_INSERTUSERDETAILS.
        /// Each is converted the same way, so any mix of null and non-null arguments is accepted
        /// and the nulls reach the procedure as typed nulls.
        /// </summary>
        public virtual int USP_INSERTUSERDETAILS(string name, string userId, string imeiNumber, string appVersion, string osVersion, string deviceModel, string userLocation, string contactDetail)
        {
            // The parameter names given to ObjectParameter, such as "Name" here, are what bind
            // each value to the function import's parameter. The C# argument names play no part in
            // that binding, so renaming an argument is harmless, but renaming the string is not.
            var nameParameter = name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", typeof(string));
    
            var userIdParameter = userId != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", userId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserId", typeof(string));
    
            var imeiNumberParameter = imeiNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ImeiNumber", imeiNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ImeiNumber", typeof(string));
    
            var appVersionParameter = appVersion != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AppVersion", appVersion) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AppVersion", typeof(string));
    
            var osVersionParameter = osVersion != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OsVersion", osVersion) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OsVersion", typeof(string));
    
            var deviceModelParameter = deviceModel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DeviceModel", deviceModel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DeviceModel", typeof(string));
    
            var userLocationParameter = userLocation != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserLocation", userLocation) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserLocation", typeof(string));
    
            var contactDetailParameter = contactDetail != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ContactDetail", contactDetail) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ContactDetail", typeof(string));
    
            // The eight parameters are passed in the declared order. The return value is the row
            // count reported for the call, and the procedure's own rows are not read, because the
            // non-generic ExecuteFunction overload is used.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_INSERTUSERDETAILS", nameParameter, userIdParameter, imeiNumberParameter, appVersionParameter, osVersionParameter, deviceModelParameter, userLocationParameter, contactDetailParameter);
        }
    
        /// <summary>
        /// Stores an image path against a user through USP_PesonalImageUpload and returns the
        /// reported row count. The creator and modifier are both passed by the caller; this method
        /// fills in neither of them.
        /// </summary>
        public virtual int USP_PesonalImageUpload(string userID, string imagePath, string createdby, string modifiedBY)
        {
            var userIDParameter = userID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", userID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("UserID", typeof(string));
    
            var imagePathParameter = imagePath != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ImagePath", imagePath) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ImagePath", typeof(string));
    
            var createdbyParameter = createdby != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Createdby", createdby) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Createdby", typeof(string));
    
            var modifiedBYParameter = modifiedBY != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBY", modifiedBY) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBY", typeof(string));
    
            // When all four arguments are null, the call still goes out, carrying four typed null
            // parameters. Whatever the procedure does with those nulls is decided on the database
            // side.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_PesonalImageUpload", userIDParameter, imagePathParameter, createdbyParameter, modifiedBYParameter);
        }
    
        /// <summary>
        /// Records an approval action on a profile change through USP_ProfileApprovalAction, which
        /// takes nine parameters. It mixes string, DateTime, long and decimal arguments. Each
        /// nullable value type is checked with HasValue rather than compared with null.
        /// </summary>
        public virtual int USP_ProfileApprovalAction(string cR_Type, string bp_id, Nullable<System.DateTime> cR_Date, string cR_Field_name, string cR_Old_Value, string cR_New_Value, Nullable<long> user_ID, Nullable<decimal> cR_IDKey, string modifiedBy)
        {
            var cR_TypeParameter = cR_Type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Type", cR_Type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Type", typeof(string));
    
            var bp_idParameter = bp_id != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("bp_id", bp_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("bp_id", typeof(string));
    
            // For Nullable<DateTime>, the null branch declares the underlying DateTime type and
            // not the nullable wrapper. That gives the parameter a concrete type even though it
            // carries no value. For example, passing null for cR_Date yields a "CR_Date" parameter
            // of type DateTime with an unset value.
            var cR_DateParameter = cR_Date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Date", cR_Date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Date", typeof(System.DateTime));
    
            var cR_Field_nameParameter = cR_Field_name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Field_name", cR_Field_name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Field_name", typeof(string));
    
            var cR_Old_ValueParameter = cR_Old_Value != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Old_Value", cR_Old_Value) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_Old_Value", typeof(string));
    
            var cR_New_ValueParameter = cR_New_Value != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_New_Value", cR_New_Value) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_New_Value", typeof(string));
    
            // When user_ID has a value, such as 42, the boxed nullable becomes the long 42, so the
            // parameter's type comes out as long. When user_ID is null, typeof(long) supplies the
            // same type explicitly. Either way the parameter type stays the same.
            var user_IDParameter = user_ID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("User_ID", user_ID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("User_ID", typeof(long));
    
            // The key is a decimal and not an integer type, so callers holding a long or int key
            // must convert it before calling. A null key declares typeof(decimal) with no value.
            var cR_IDKeyParameter = cR_IDKey.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_IDKey", cR_IDKey) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CR_IDKey", typeof(decimal));
    
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            // All nine parameters are passed in signature order, and the result is the reported
            // row count. None of the parameters are output parameters, so nothing comes back
            // through them after the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_ProfileApprovalAction", cR_TypeParameter, bp_idParameter, cR_DateParameter, cR_Field_nameParameter, cR_Old_ValueParameter, cR_New_ValueParameter, user_IDParameter, cR_IDKeyParameter, modifiedByParameter);
        }
    
        /// <summary>
        /// Runs USP_Retailer_ForContributorType for one user key and returns its rows as
        /// USP_Retailer_ForContributorType_Result objects. The ObjectResult can be enumerated only
        /// once. Callers who need the rows more than once should materialise it, for example with
        /// ToList.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_Retailer_ForContributorType_Result> USP_Retailer_ForContributorType(string user_Key)
        {
            var user_KeyParameter = user_Key != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("User_Key", user_Key) :
                new System.Data.Entity.Core.Objects.ObjectParameter("User_Key", typeof(string));
    
            // The generic ExecuteFunction overload maps each returned row onto the result type by
            // column name. Rows are read as the caller enumerates them, so the context and its
            // connection must still be alive during enumeration.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_Retailer_ForContributorType_Result>("USP_Retailer_ForContributorType", user_KeyParameter);
        }
    
        /// <summary>
        /// Updates sales validation for a distributor and territory through
        /// USP_SalesValidationUpdate. Six inputs are built here. The seventh, retunID, is an
        /// ObjectParameter that the caller creates and that is forwarded without change, so it can
        /// carry a value back from the procedure.
        /// </summary>
        public virtual int USP_SalesValidationUpdate(string distributorCode, Nullable<System.DateTime> date, string verifier_L1, Nullable<System.DateTime> l1_Month, string createdBy, string territoryCode, System.Data.Entity.Core.Objects.ObjectParameter retunID)
        {
            var distributorCodeParameter = distributorCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DistributorCode", distributorCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DistributorCode", typeof(string));
    
            // Both date arguments are nullable. A null date is sent as a typed DateTime null
            // rather than as a default date, so the procedure can tell an absent date from a real
            // one.
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
    
            var verifier_L1Parameter = verifier_L1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Verifier_L1", verifier_L1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Verifier_L1", typeof(string));
    
            var l1_MonthParameter = l1_Month.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("L1_Month", l1_Month) :
                new System.Data.Entity.Core.Objects.ObjectParameter("L1_Month", typeof(System.DateTime));
    
            var createdByParameter = createdBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CreatedBy", createdBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CreatedBy", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // Because the non-generic overload returns once the command has run, any output value
            // the procedure sets on retunID can be read from its Value property right after this
            // call. The caller must name that parameter as the function import expects, because
            // this method passes it through unchanged.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SalesValidationUpdate", distributorCodeParameter, dateParameter, verifier_L1Parameter, l1_MonthParameter, createdByParameter, territoryCodeParameter, retunID);
        }
    
        /// <summary>
        /// Saves an image URL for a distributor through USP_SaveDistributorImage, passing
        /// distributor ID, channel, URL and modifier. It returns the reported row count.
        /// </summary>
        public virtual int USP_SaveDistributorImage(string distributorID, string channel, string coll_url, string modifiedBy)
        {
            var distributorIDParameter = distributorID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DistributorID", distributorID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DistributorID", typeof(string));
    
            var channelParameter = channel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", channel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", coll_url) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            // The "Channel" and "Coll_url" names match those used by the retailer image and
            // document methods. Each method still builds its own fresh parameter objects on every
            // call, so no ObjectParameter instance is shared between calls.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveDistributorImage", distributorIDParameter, channelParameter, coll_urlParameter, modifiedByParameter);
        }
    
        /// <summary>
        /// Saves a document reference for a retailer through USP_SaveDoc. It takes the same first
        /// four values as the testimonial method plus a fifth, coll_type.
        /// </summary>
        public virtual int USP_SaveDoc(string retailerID, string channel, string coll_url, string coll_details, string coll_type)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            var channelParameter = channel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", channel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", coll_url) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", typeof(string));
    
            var coll_detailsParameter = coll_details != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", coll_details) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", typeof(string));
    
            // This parameter name is written in lower-case "coll_type", unlike the other
            // parameters in this method. The string must match the function import's parameter
            // name as mapped, so its casing should not be changed to match the others.
            var coll_typeParameter = coll_type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("coll_type", coll_type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("coll_type", typeof(string));
    
            // The five parameters are passed in order, and the reported row count is returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveDoc", retailerIDParameter, channelParameter, coll_urlParameter, coll_detailsParameter, coll_typeParameter);
        }
    
        /// <summary>
        /// Saves a retailer image URL through USP_SaveRetailerImage using three strings: retailer
        /// ID, channel and URL. Unlike the distributor version, it has no modifier argument.
        /// </summary>
        public virtual int USP_SaveRetailerImage(string retailerID, string channel, string coll_url)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            var channelParameter = channel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", channel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", coll_url) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", typeof(string));
    
            // The three parameters are forwarded as-is, and the row count from ExecuteFunction is
            // returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveRetailerImage", retailerIDParameter, channelParameter, coll_urlParameter);
        }
    
        /// <summary>
        /// Calls USP_SaveTest with the same four parameter names and types as the testimonial
        /// insert. The two methods differ only in the function-import name they pass.
        /// </summary>
        public virtual int USP_SaveTest(string retailerID, string channel, string coll_url, string coll_details)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            var channelParameter = channel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", channel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Channel", typeof(string));
    
            var coll_urlParameter = coll_url != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", coll_url) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_url", typeof(string));
    
            var coll_detailsParameter = coll_details != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", coll_details) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Coll_details", typeof(string));
    
            // The reported row count is returned; no rows or output values are read.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SaveTest", retailerIDParameter, channelParameter, coll_urlParameter, coll_detailsParameter);
        }
    
        /// <summary>
        /// Sends a distributor code, a year as a string, a nullable integer month and a navigation
        /// ID to USP_SelectRetailerNavsionTotal_SIO. The return type is int, so only the reported
        /// row count comes back. Any rows the procedure selects are not surfaced through this
        /// method.
        /// </summary>
        public virtual int USP_SelectRetailerNavsionTotal_SIO(string dist_Code, string year, Nullable<int> month, string nav_Id)
        {
            var dist_CodeParameter = dist_Code != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_Code", dist_Code) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_Code", typeof(string));
    
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            // The month is an int, while the year is a string, so the two are converted
            // differently. For example, calling with ("D1", "Y", null, "N1") sends "Year" as the
            // string "Y" and "Month" as a typed int null.
            var monthParameter = month.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", month) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", typeof(int));
    
            var nav_IdParameter = nav_Id != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Nav_Id", nav_Id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Nav_Id", typeof(string));
    
            // The non-generic overload is used here, so callers that need the procedure's result
            // set cannot get it from this method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SelectRetailerNavsionTotal_SIO", dist_CodeParameter, yearParameter, monthParameter, nav_IdParameter);
        }
    
        /// <summary>
        /// Takes the same four arguments and builds the same parameters as
        /// USP_SelectRetailerNavsionTotal_SIO. It differs only in calling the
        /// USP_SelectRetailerNavsionTotal_SIO_New function import.
        /// </summary>
        public virtual int USP_SelectRetailerNavsionTotal_SIO_New(string dist_Code, string year, Nullable<int> month, string nav_Id)
        {
            var dist_CodeParameter = dist_Code != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_Code", dist_Code) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_Code", typeof(string));
    
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var monthParameter = month.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", month) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", typeof(int));
    
            var nav_IdParameter = nav_Id != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Nav_Id", nav_Id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Nav_Id", typeof(string));
    
            // Like the method above, it returns the reported row count only.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SelectRetailerNavsionTotal_SIO_New", dist_CodeParameter, yearParameter, monthParameter, nav_IdParameter);
        }
    
        /// <summary>
        /// Returns rows from USP_SelectVerifiedMonth for a distributor, a year string and a
        /// territory, each mapped to USP_SelectVerifiedMonth_Result. The parameter name here is
        /// "Dist_code", with a lower-case c, which differs from the "Dist_Code" used by the methods
        /// above. Each string must match its own function import.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<USP_SelectVerifiedMonth_Result> USP_SelectVerifiedMonth(string dist_code, string year, string territoryCode)
        {
            var dist_codeParameter = dist_code != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_code", dist_code) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Dist_code", typeof(string));
    
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // The result is a one-pass, forward-only sequence that is read while the caller
            // enumerates it. An empty result set yields an empty sequence rather than null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_SelectVerifiedMonth_Result>("USP_SelectVerifiedMonth", dist_codeParameter, yearParameter, territoryCodeParameter);
        }
    
        /// <summary>
        /// Calls a parameterless procedure and returns its single column as nullable ints. The
        /// element type is Nullable&lt;int&gt;, so a database null in that column comes back as a
        /// null element rather than causing an error.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<int>> USP_SelectYearFrom2012ToCurrentYear()
        {
            // With no arguments, ExecuteFunction is given only the function-import name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_SelectYearFrom2012ToCurrentYear");
        }
    
        /// <summary>
        /// Cancels a validation through USP_SIO_ValidationCancel_V4. It takes the modifier, the
        /// distributor code, a year string, a nullable month and a territory code, and returns the
        /// reported row count.
        /// </summary>
        public virtual int USP_SIO_ValidationCancel_V4(string modifiedBy, string dis_code, string yEAR, Nullable<int> month, string territoryCode)
        {
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            var dis_codeParameter = dis_code != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Dis_code", dis_code) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Dis_code", typeof(string));
    
            // The parameter is named "YEAR" in upper case to match the function import. The C#
            // argument yEAR follows that casing, but only the string here affects binding.
            var yEARParameter = yEAR != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("YEAR", yEAR) :
                new System.Data.Entity.Core.Objects.ObjectParameter("YEAR", typeof(string));
    
            var monthParameter = month.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", month) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Month", typeof(int));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // The five parameters are passed in the order of the method's arguments, which is also
            // the order the function import declares.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_SIO_ValidationCancel_V4", modifiedByParameter, dis_codeParameter, yEARParameter, monthParameter, territoryCodeParameter);
        }
    
        /// <summary>
        /// Updates a competitor sales entry through USP_UpdateCompetitorSales, keyed by a decimal
        /// autoID and carrying a double revenue value. The fourth argument, returnID, is a
        /// caller-built ObjectParameter forwarded so the procedure can set a value on it.
        /// </summary>
        public virtual int USP_UpdateCompetitorSales(Nullable<decimal> autoID, Nullable<double> brand_Rev, string modifiedBy, System.Data.Entity.Core.Objects.ObjectParameter returnID)
        {
            // A null autoID becomes a typed decimal null, so the procedure is still called even
            // without a key.
            var autoIDParameter = autoID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AutoID", autoID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AutoID", typeof(decimal));
    
            // The revenue is sent as a double. A null revenue is declared with typeof(double) so
            // the parameter type is the same whether or not a value is present.
            var brand_RevParameter = brand_Rev.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Brand_Rev", brand_Rev) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Brand_Rev", typeof(double));
    
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            // After this returns, returnID.Value holds whatever the procedure assigned to it. The
            // caller must construct returnID with the name and type the function import expects,
            // because it is not rebuilt here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateCompetitorSales", autoIDParameter, brand_RevParameter, modifiedByParameter, returnID);
        }
    
        /// <summary>
        /// Updates a user's personal profile through USP_UpdatePersonalProfile. The user ID is a
        /// long, and the name, mobile number, modifier and date of birth are optional. A null value
        /// reaches the procedure as a typed null and is not left out.
        /// </summary>
        public virtual int USP_UpdatePersonalProfile(Nullable<long> user_ID, string name, string mobileNumber, string modifiedBy, Nullable<System.DateTime> dob)
        {
            var user_IDParameter = user_ID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("User_ID", user_ID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("User_ID", typeof(long));
    
            var nameParameter = name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Name", typeof(string));
    
            var mobileNumberParameter = mobileNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MobileNumber", mobileNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MobileNumber", typeof(string));
    
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            // A null date of birth is sent as a DateTime-typed null, just as the dates in the
            // other methods are.
            var dobParameter = dob.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Dob", dob) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Dob", typeof(System.DateTime));
    
            // Returns the reported row count for the profile update.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdatePersonalProfile", user_IDParameter, nameParameter, mobileNumberParameter, modifiedByParameter, dobParameter);
        }
    
        /// <summary>
        /// Calls USP_UPDATERETAILERDETAILS with no parameters and returns the reported row count.
        /// The method gives it no input, so whatever it updates is decided entirely on the database
        /// side.
        /// </summary>
        public virtual int USP_UPDATERETAILERDETAILS()
        {
            // ExecuteFunction gets only the function-import name when there are no parameters.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UPDATERETAILERDETAILS");
        }
    
        /// <summary>
        /// Stores a retailer's position through USP_UpdateRetailerLocation. Longitude and latitude
        /// are passed as strings, so no numeric parsing or range check happens in this method.
        /// </summary>
        public virtual int USP_UpdateRetailerLocation(string retailer_ID, string longitude, string latitude)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_ID", retailer_ID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_ID", typeof(string));
    
            // Longitude is converted before latitude, and the call passes them in that same order.
            // Swapping the argument order at a call site would swap the stored values, because
            // both are strings and the compiler cannot catch it.
            var longitudeParameter = longitude != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Longitude", longitude) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Longitude", typeof(string));
    
            var latitudeParameter = latitude != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Latitude", latitude) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Latitude", typeof(string));
    
            // Returns the reported row count for the location update.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateRetailerLocation", retailer_IDParameter, longitudeParameter, latitudeParameter);
        }
    
        /// <summary>
        /// Updates a visit through USP_UpdateVisit, which takes twelve parameters. They mix
        /// nullable ints, a decimal, three dates and several strings, and every one of them accepts
        /// null.
        /// </summary>
        public virtual int USP_UpdateVisit(Nullable<int> visit_id, string visitChannel, Nullable<int> user_ID, string retailerID, Nullable<System.DateTime> visitPlanDt, string visitRatingRaltevio, string visitRatingRaltevioMKT, Nullable<decimal> orderValue, Nullable<System.DateTime> visitActualDt, Nullable<System.DateTime> visitRschDate, string modifiedBy, string visitStatus)
        {
            // Visit and user IDs are ints here, while the profile methods use a long user ID.
            // Callers moving IDs between these methods must convert between the two types.
            var visit_idParameter = visit_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Visit_id", visit_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Visit_id", typeof(int));
    
            var visitChannelParameter = visitChannel != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitChannel", visitChannel) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitChannel", typeof(string));
    
            // This parameter name starts with a lower-case "user_ID", unlike the "User_ID" used in
            // the profile methods. The string must match this function import's own mapping.
            var user_IDParameter = user_ID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("user_ID", user_ID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("user_ID", typeof(int));
    
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            var visitPlanDtParameter = visitPlanDt.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitPlanDt", visitPlanDt) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitPlanDt", typeof(System.DateTime));
    
            var visitRatingRaltevioParameter = visitRatingRaltevio != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRatingRaltevio", visitRatingRaltevio) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRatingRaltevio", typeof(string));
    
            var visitRatingRaltevioMKTParameter = visitRatingRaltevioMKT != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRatingRaltevioMKT", visitRatingRaltevioMKT) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRatingRaltevioMKT", typeof(string));
    
            // The order value is a decimal. A null order value is sent as a typed decimal null,
            // not as zero, so the procedure can tell the two apart.
            var orderValueParameter = orderValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderValue", orderValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderValue", typeof(decimal));
    
            var visitActualDtParameter = visitActualDt.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitActualDt", visitActualDt) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitActualDt", typeof(System.DateTime));
    
            var visitRschDateParameter = visitRschDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRschDate", visitRschDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitRschDate", typeof(System.DateTime));
    
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            var visitStatusParameter = visitStatus != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitStatus", visitStatus) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VisitStatus", typeof(string));
    
            // The twelve parameters are passed in signature order, and the reported row count is
            // returned.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateVisit", visit_idParameter, visitChannelParameter, user_IDParameter, retailerIDParameter, visitPlanDtParameter, visitRatingRaltevioParameter, visitRatingRaltevioMKTParameter, orderValueParameter, visitActualDtParameter, visitRschDateParameter, modifiedByParameter, visitStatusParameter);
        }
    
        /// <summary>
        /// Calls USP_UpdateVisitStateA with only a modifier name and returns the reported row
        /// count. No visit or user is identified in the call, so the procedure decides which rows
        /// it affects.
        /// </summary>
        public virtual int USP_UpdateVisitStateA(string modifiedBy)
        {
            var modifiedByParameter = modifiedBy != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", modifiedBy) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ModifiedBy", typeof(string));
    
            // A null modifiedBy is still sent, as a typed string null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateVisitStateA", modifiedByParameter);
        }
    
        /// <summary>
        /// Returns the rows of spGetDistributorList1 for one territory code, each mapped to
        /// spGetDistributorList1_Result. A null territory code is sent as a typed null rather than
        /// skipped.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<spGetDistributorList1_Result> spGetDistributorList1(string territoryCode)
        {
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // The sequence can be enumerated once, while the context is still open.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorList1_Result>("spGetDistributorList1", territoryCodeParameter);
        }

        /// <summary>
        /// Returns a single column of nullable longs from USP_GetPinCode. A database null in that
        /// column comes back as a null element.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<long>> USP_GetPinCode()
        {
            // No parameters are built; the call passes only the function-import name.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("USP_GetPinCode");
        }

        /// <summary>
        /// Runs USP_Update_Etqr_Dashboard with no arguments and returns the reported row count.
        /// </summary>
        public virtual int USP_Update_Etqr_Dashboard()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Update_Etqr_Dashboard");
        }

        /// <summary>
        /// Runs USP_UpdateReatailerData with no arguments and returns the reported row count. It is
        /// a separate function import from USP_UPDATERETAILERDETAILS, and the two are not
        /// interchangeable.
        /// </summary>
        public virtual int USP_UpdateReatailerData()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateReatailerData");
        }

        /// <summary>
        /// Same shape as USP_GetPinCode, returning nullable longs, but bound to the USP_GetPinCode1
        /// function import.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<Nullable<long>> USP_GetPinCode1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<long>>("USP_GetPinCode1");
        }

        /// <summary>
        /// Calls sp_alterdiagram with a name, nullable owner ID and version, and a byte array
        /// definition, and returns the reported row count.
        /// </summary>
        public virtual int sp_alterdiagram(string diagramname, Nullable<int> owner_id, Nullable<int> version, byte[] definition)
        {
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            var versionParameter = version.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("version", version) :
                new System.Data.Entity.Core.Objects.ObjectParameter("version", typeof(int));
    
            // A byte array is a reference type, so it is tested against null like the strings are.
            // A null array is declared as typeof(byte[]) with no value. An empty array is not
            // null, so it is sent as a zero-length value.
            var definitionParameter = definition != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("definition", definition) :
                new System.Data.Entity.Core.Objects.ObjectParameter("definition", typeof(byte[]));
    
            // The four parameters are passed in order to the sp_alterdiagram function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_alterdiagram", diagramnameParameter, owner_idParameter, versionParameter, definitionParameter);
        }
    }
}
