/*
 * Builds an Entity Framework database context whose connection is assembled at construction time
 * from the SQL Server provider, a provider connection string read from
 * Utility.AzureKeyValues.Connectionstring, and three embedded model metadata resources. The model
 * comes from that metadata rather than from Code First conventions, so model building by
 * convention is blocked by throwing in OnModelCreating. Callers read data through the many DbSet
 * properties and run stored procedures through the wrapper methods at the end. Each wrapper turns
 * its .NET arguments into named ObjectParameter objects, substituting a typed null for a missing
 * value, and hands them to the underlying ObjectContext by function import name.
 */
namespace DataLayer
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;

    public partial class RC_MobileEntities : DbContext
    {
        /// <summary>
        /// Every new context instance calls GetEntityConnection, so the provider connection string
        /// is read from Utility.AzureKeyValues.Connectionstring once per construction rather than
        /// cached here. Passing the full entity connection string to the DbContext base makes it
        /// build an EntityConnection that uses the model from the metadata resources instead of
        /// discovering one by convention.
        /// </summary>
        public RC_MobileEntities()
            : base(GetEntityConnection())  
        { 
        }

        /// <summary>
        /// Combines three pieces into one entity connection string: the ADO.NET provider name, the
        /// database connection string for that provider, and the locations of the conceptual,
        /// storage and mapping model files. If Utility.AzureKeyValues.Connectionstring fails or
        /// yields an unusable value, the failure surfaces when the context is constructed or first
        /// opens its connection, not here.
        /// </summary>
        private static string GetEntityConnection()
        {
            EntityConnectionStringBuilder entityBuilder = new EntityConnectionStringBuilder();
            // The invariant provider name selects the SQL Server ADO.NET provider; the storage
            // model in the metadata must target that same provider or model loading fails.
            entityBuilder.Provider = "System.Data.SqlClient";
            // Whatever this member holds is embedded as the inner provider connection string; the
            // builder places it inside the entity connection string so the EntityClient layer can
            // hand it to SqlClient unchanged.
            entityBuilder.ProviderConnectionString = Utility.AzureKeyValues.Connectionstring;
            entityBuilder.Metadata = "res://*/RalteVioModel.csdl|\r\n          res://*/RalteVioModel.ssdl|\r\n          res://*/RalteVioModel.msl";
            // The builder's ConnectionString property serializes Provider,
            // ProviderConnectionString and Metadata into a single keyword string, which is what
            // the DbContext(string) base constructor expects.
            return entityBuilder.ConnectionString;
        } 
    
        /// <summary>
        /// The model is defined by the metadata resources named in the connection string, so Code
        /// First model building is not part of this context; reaching this method means Entity
        /// Framework is trying to build a model by convention, and the exception stops that instead
        /// of silently producing a different model.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        /// <summary>
        /// Each DbSet exposes one entity set from the conceptual model; DbContext assigns all of
        /// these properties with set instances when the context is constructed, so they are usable
        /// without further setup. The property names and element types must line up with the entity
        /// sets and types in the metadata, or queries against them fail at run time.
        /// </summary>
        public DbSet<tblRetDetail> tblRetDetails { get; set; }
        public DbSet<GETEmployeeDetail> GETEmployeeDetails { get; set; }
        public DbSet<VW_AddRetailerTagging> VW_AddRetailerTagging { get; set; }
        public DbSet<VW_AuditLog> VW_AuditLog { get; set; }
        public DbSet<VW_BP_DIST> VW_BP_DIST { get; set; }
        public DbSet<VW_BP_Mapping> VW_BP_Mapping { get; set; }
        public DbSet<VW_BP_Profile_Approval> VW_BP_Profile_Approval { get; set; }
        public DbSet<VW_BP_Profile_Approval_CR> VW_BP_Profile_Approval_CR { get; set; }
        public DbSet<VW_BP_RET> VW_BP_RET { get; set; }
        public DbSet<VW_CompetitorSales> VW_CompetitorSales { get; set; }
        public DbSet<VW_Complaints_dtl> VW_Complaints_dtl { get; set; }
        public DbSet<VW_Complaints_hdr> VW_Complaints_hdr { get; set; }
        public DbSet<VW_ContextMaster> VW_ContextMaster { get; set; }
        public DbSet<VW_Dist_Mapping> VW_Dist_Mapping { get; set; }
        public DbSet<VW_Dist_Mapping_New_Dist> VW_Dist_Mapping_New_Dist { get; set; }
        public DbSet<VW_Dist_Mapping_New_For_Details> VW_Dist_Mapping_New_For_Details { get; set; }
        public DbSet<VW_Dist_Mapping_New_For_Details_Refresh> VW_Dist_Mapping_New_For_Details_Refresh { get; set; }
        public DbSet<VW_Dist_Sales_Detail> VW_Dist_Sales_Detail { get; set; }
        public DbSet<VW_Dist_Sales_Summary> VW_Dist_Sales_Summary { get; set; }
        public DbSet<VW_Employee> VW_Employee { get; set; }
        public DbSet<VW_ETQR_Dashboard> VW_ETQR_Dashboard { get; set; }
        public DbSet<VW_Greetings> VW_Greetings { get; set; }
        public DbSet<VW_Interaction> VW_Interaction { get; set; }
        public DbSet<VW_Marketing_orgn> VW_Marketing_orgn { get; set; }
        public DbSet<VW_Payback_Catalogue> VW_Payback_Catalogue { get; set; }
        public DbSet<VW_Pending_tasks> VW_Pending_tasks { get; set; }
        public DbSet<VW_Pending_tasks_New> VW_Pending_tasks_New { get; set; }
        public DbSet<VW_Pincode_Master> VW_Pincode_Master { get; set; }
        public DbSet<VW_Points_Detail> VW_Points_Detail { get; set; }
        public DbSet<VW_Points_Master> VW_Points_Master { get; set; }
        public DbSet<VW_Precall_IntComp> VW_Precall_IntComp { get; set; }
        public DbSet<VW_ProfileImages> VW_ProfileImages { get; set; }
        public DbSet<VW_RC_App_Field_Values> VW_RC_App_Field_Values { get; set; }
        public DbSet<VW_RC_App_Settings> VW_RC_App_Settings { get; set; }
        public DbSet<VW_RC_User_Master> VW_RC_User_Master { get; set; }
        public DbSet<VW_Retailer_LIQ> VW_Retailer_LIQ { get; set; }
        public DbSet<VW_Retailer_New> VW_Retailer_New { get; set; }
        public DbSet<VW_Retailer_Sales_Validation_Master> VW_Retailer_Sales_Validation_Master { get; set; }
        public DbSet<VW_RETAILERS_DETAILS> VW_RETAILERS_DETAILS { get; set; }
        public DbSet<VW_Sales_Entry_For> VW_Sales_Entry_For { get; set; }
        public DbSet<VW_Sales_orgn> VW_Sales_orgn { get; set; }
        public DbSet<VW_Sales_Summary> VW_Sales_Summary { get; set; }
        public DbSet<VW_Sales_Validation> VW_Sales_Validation { get; set; }
        public DbSet<VW_User_Dashboard> VW_User_Dashboard { get; set; }
        public DbSet<VW_Users> VW_Users { get; set; }
        public DbSet<VW_Visits> VW_Visits { get; set; }
        public DbSet<VW_Visits_Dashboard> VW_Visits_Dashboard { get; set; }
        public DbSet<User_DashBoard> User_DashBoard { get; set; }
        public DbSet<User_DashBoard_Details> User_DashBoard_Details { get; set; }
        public DbSet<veGetPinCode> veGetPinCodes { get; set; }
        public DbSet<sysdiagram> sysdiagrams { get; set; }
        public DbSet<DemogFileDetail> DemogFileDetails { get; set; }
        public DbSet<Push_SMS_Details> Push_SMS_Details { get; set; }
        public DbSet<Ret_Temp_data> Ret_Temp_data { get; set; }
        public DbSet<VW_bp_collaterals_ProfileImage> VW_bp_collaterals_ProfileImage { get; set; }
        public DbSet<VW_BP_Mapping_SalesEntry> VW_BP_Mapping_SalesEntry { get; set; }
        public DbSet<VW_ThreeD_ContestRoundMaster> VW_ThreeD_ContestRoundMaster { get; set; }
        public DbSet<VW_ThreeDContestQuestionMaster> VW_ThreeDContestQuestionMaster { get; set; }
        public DbSet<VW_ThreeDContestResponse> VW_ThreeDContestResponse { get; set; }
        public DbSet<VW_BP_RET_THREE_D_CONTEST> VW_BP_RET_THREE_D_CONTEST { get; set; }
        public DbSet<VW_PB_RetailerEnrollment_MobileApp> VW_PB_RetailerEnrollment_MobileApp { get; set; }
        public DbSet<VW_PB_RetailerEnrollmentForPBAccountBalance> VW_PB_RetailerEnrollmentForPBAccountBalance { get; set; }
        public DbSet<VW_PB_RetailerProfileUpdate> VW_PB_RetailerProfileUpdate { get; set; }
        public DbSet<VW_RC_Parivaar_RetailerIdentification> VW_RC_Parivaar_RetailerIdentification { get; set; }
        public DbSet<VW_Retailer_Documents> VW_Retailer_Documents { get; set; }
        public DbSet<VW_Retailer_LIQ_bakup> VW_Retailer_LIQ_bakup { get; set; }
        public DbSet<VW_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB> VW_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB { get; set; }
        public DbSet<VW_RetailerPointsDetails> VW_RetailerPointsDetails { get; set; }
        public DbSet<VW_Super_Distributor> VW_Super_Distributor { get; set; }
        public DbSet<VW_ThreeDContestRetailers> VW_ThreeDContestRetailers { get; set; }
        public DbSet<VW_ThreeDContestSubTerrititory> VW_ThreeDContestSubTerrititory { get; set; }
        public DbSet<VW_upld_CardDispatchDetail> VW_upld_CardDispatchDetail { get; set; }
        public DbSet<WV_Users> WV_Users { get; set; }
        public DbSet<VW_MarketingTools> VW_MarketingTools { get; set; }
        public DbSet<VW_SplashImages> VW_SplashImages { get; set; }
        public DbSet<VW_GetRootID> VW_GetRootID { get; set; }
        public DbSet<VW_Retailer_Volume> VW_Retailer_Volume { get; set; }
        public DbSet<VW_Pending_tasks_Retailer_Master> VW_Pending_tasks_Retailer_Master { get; set; }
        public DbSet<VW_bp_collaterals> VW_bp_collaterals { get; set; }
        public DbSet<VW_CRMRetailer> VW_CRMRetailer { get; set; }
        public DbSet<VW_Retailer> VW_Retailer { get; set; }
        public DbSet<VW_DocumentDetails> VW_DocumentDetails { get; set; }
        public DbSet<VW_Retailer_CardPoints> VW_Retailer_CardPoints { get; set; }
        public DbSet<WV_Notifications> WV_Notifications { get; set; }
        public DbSet<VW_Retailer_History> VW_Retailer_History { get; set; }
        public DbSet<VW_upld_RetailerContributorType> VW_upld_RetailerContributorType { get; set; }
        public DbSet<VW_BP_RET_DISPLAY_CONTEST> VW_BP_RET_DISPLAY_CONTEST { get; set; }
        public DbSet<VW_Retailer_Points_V2> VW_Retailer_Points_V2 { get; set; }
        public DbSet<VW_Dist_Mapping_New> VW_Dist_Mapping_New { get; set; }
        public DbSet<VW_Dist_Mapping_New_1> VW_Dist_Mapping_New_1 { get; set; }
        public DbSet<VW_Region> VW_Region { get; set; }
        public DbSet<VW_Territory> VW_Territory { get; set; }
        public DbSet<VW_Login_Master> VW_Login_Master { get; set; }
        public DbSet<VW_Product> VW_Product { get; set; }
        public DbSet<VW_Retailer_Sales> VW_Retailer_Sales { get; set; }
        public DbSet<VW_Sales_Detail> VW_Sales_Detail { get; set; }
        /// <summary>
        /// Queries through these sets are translated to SQL against the mapped tables or views only
        /// when enumerated, and the context must still be alive at that point.
        /// </summary>
        public DbSet<VW_Points> VW_Points { get; set; }
    
        /// <summary>
        /// Runs the function import AddRetailerTaggng with four string arguments and returns the
        /// int from ExecuteFunction, which is the count of rows affected reported by the command.
        /// The string passed to ExecuteFunction and the names given to each ObjectParameter must
        /// match the function import exactly, including their spelling as it stands, or the call
        /// fails at run time.
        /// </summary>
        public virtual int AddRetailerTaggng(string retaileID, string contribution_Tag, string contribution_Tag_Year, string createdBy)
        {
            // A null argument becomes a parameter that carries only its type, so the provider
            // still knows to send a string-typed database null; passing a null value without a
            // type would leave the parameter type unknown. For example, retaileID "R1" yields
            // parameter RetaileID = "R1", while retaileID null yields a RetaileID parameter of
            // type string with no value.
            var retaileIDParameter = retaileID != null ?
                new ObjectParameter("RetaileID", retaileID) :
                new ObjectParameter("RetaileID", typeof(string));
    
            var contribution_TagParameter = contribution_Tag != null ?
                new ObjectParameter("Contribution_Tag", contribution_Tag) :
                new ObjectParameter("Contribution_Tag", typeof(string));
    
            var contribution_Tag_YearParameter = contribution_Tag_Year != null ?
                new ObjectParameter("Contribution_Tag_Year", contribution_Tag_Year) :
                new ObjectParameter("Contribution_Tag_Year", typeof(string));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            // The cast to IObjectContextAdapter reaches the ObjectContext underlying this
            // DbContext, which is where function imports are executed; the call runs immediately
            // and uses this context's connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("AddRetailerTaggng", retaileIDParameter, contribution_TagParameter, contribution_Tag_YearParameter, createdByParameter);
        }
    
        /// <summary>
        /// Executes the Sales_Entry_For function import with a single DistributorID string and
        /// returns the rows-affected count, not any rows the procedure might select. A null
        /// distributorID is sent as a string-typed null rather than being rejected here.
        /// </summary>
        public virtual int Sales_Entry_For(string distributorID)
        {
            var distributorIDParameter = distributorID != null ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("Sales_Entry_For", distributorIDParameter);
        }
    
        /// <summary>
        /// Returns an ObjectResult whose rows are materialized into spGetDistributorList_Result
        /// objects as they are read, so the result can be enumerated only once and only while this
        /// context is still open. Call ToList on it when the rows are needed more than once or
        /// after the context is disposed.
        /// </summary>
        public virtual ObjectResult<spGetDistributorList_Result> spGetDistributorList(string territoryCode, string searchFilter)
        {
            // For example, territoryCode "T1" with searchFilter null sends TerritoryCode = "T1"
            // and a string-typed null for SearchFilter; how the procedure treats that null is
            // decided in the database, not here.
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            var searchFilterParameter = searchFilter != null ?
                new ObjectParameter("SearchFilter", searchFilter) :
                new ObjectParameter("SearchFilter", typeof(string));
    
            // The generic ExecuteFunction overload maps each result column to the property of the
            // same name on spGetDistributorList_Result, so a column renamed in the procedure
            // without a matching change to that type leaves the property unset or fails
            // materialization.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorList_Result>("spGetDistributorList", territoryCodeParameter, searchFilterParameter);
        }
    
        /// <summary>
        /// Has the same parameter names and null handling as spGetDistributorList but calls a
        /// separate function import and materializes rows into spGetDistributorListNew_Result, so
        /// the two can return different column sets. The same single-enumeration rule applies to
        /// the returned ObjectResult.
        /// </summary>
        public virtual ObjectResult<spGetDistributorListNew_Result> spGetDistributorListNew(string territoryCode, string searchFilter)
        {
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            var searchFilterParameter = searchFilter != null ?
                new ObjectParameter("SearchFilter", searchFilter) :
                new ObjectParameter("SearchFilter", typeof(string));
    
            // Only the function import name and the result type differ from the call in
            // spGetDistributorList; both must match the model, or this call fails while the other
            // still works.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<spGetDistributorListNew_Result>("spGetDistributorListNew", territoryCodeParameter, searchFilterParameter);
        }
    
        /// <summary>
        /// Sends one string argument named Data to the spInsertAppUserStatistics function import
        /// and returns the rows-affected count. Any structure inside that string is up to the
        /// caller and the procedure; this method passes it through as is, with null sent as a
        /// string-typed null.
        /// </summary>
        public virtual int spInsertAppUserStatistics(string data)
        {
            var dataParameter = data != null ?
                new ObjectParameter("Data", data) :
                new ObjectParameter("Data", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("spInsertAppUserStatistics", dataParameter);
        }
    
        /// <summary>
        /// Runs USP_AddEditRetailer with one named parameter per argument plus the caller-supplied
        /// retunID. Each reference-type argument goes through a null check and each Nullable
        /// argument through HasValue, and a missing value becomes a typed null of the underlying
        /// type. retunID is passed through unwrapped, so the caller creates that ObjectParameter
        /// and, after this method returns, reads from its Value anything the function writes back
        /// to it.
        /// </summary>
        public virtual int USP_AddEditRetailer(Nullable<long> assignTO, string retailer_id, string new_To_RC, string firm_Name, string first_Name, string last_Name, string primary_Mobile, string secondary_Mobile, string telephone, string email, Nullable<System.DateTime> retailer_DoB, string ret_Gender, string shop_Address1, string shop_Address2, string shop_Address3, string shop_Address4, string state, string district, string pINCode, string preferred_Distributor, string preferred_Distributor2, string pesticide_Number, string pAN_Number, string ser_Tax_Number, string vAT_Number, Nullable<decimal> annual_Turnover, Nullable<decimal> raltevio_Turnover, Nullable<System.DateTime> shop_Opening_Date, string counter_Type, string existing_Company1, Nullable<decimal> company1_Annual_Turnover, string existing_Company2, Nullable<decimal> company2_Annual_Turnover, string createdBy, string modifiedby, Nullable<bool> recordStatus, string bp_name_type, string mode, string territoryCode, Nullable<System.DateTime> pesticideValidityDate, string aadharNumber, string existingPioneerSeedsRetailer, string pioneerParivarMember, string blockMandal, string villageArea, string pioneerParivarRetailerID, string marital_Status, Nullable<bool> terms_Auth, Nullable<System.DateTime> wed_aniversary, ObjectParameter retunID)
        {
            // Nullable value types are checked with HasValue rather than against null, and the
            // typed-null fallback uses the underlying type long rather than Nullable<long>, so the
            // provider sends a database null of the matching column type. For example, assignTO 42
            // yields assignTO = 42, while a null assignTO yields a long-typed parameter with no
            // value.
            var assignTOParameter = assignTO.HasValue ?
                new ObjectParameter("assignTO", assignTO) :
                new ObjectParameter("assignTO", typeof(long));
    
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            var new_To_RCParameter = new_To_RC != null ?
                new ObjectParameter("New_To_RC", new_To_RC) :
                new ObjectParameter("New_To_RC", typeof(string));
    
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
    
            var secondary_MobileParameter = secondary_Mobile != null ?
                new ObjectParameter("Secondary_Mobile", secondary_Mobile) :
                new ObjectParameter("Secondary_Mobile", typeof(string));
    
            var telephoneParameter = telephone != null ?
                new ObjectParameter("Telephone", telephone) :
                new ObjectParameter("Telephone", typeof(string));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            // Dates follow the same rule: a missing Retailer_DoB is sent as a DateTime-typed null,
            // so the procedure can tell an absent date from any real DateTime value.
            var retailer_DoBParameter = retailer_DoB.HasValue ?
                new ObjectParameter("Retailer_DoB", retailer_DoB) :
                new ObjectParameter("Retailer_DoB", typeof(System.DateTime));
    
            var ret_GenderParameter = ret_Gender != null ?
                new ObjectParameter("Ret_Gender", ret_Gender) :
                new ObjectParameter("Ret_Gender", typeof(string));
    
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
    
            var pINCodeParameter = pINCode != null ?
                new ObjectParameter("PINCode", pINCode) :
                new ObjectParameter("PINCode", typeof(string));
    
            var preferred_DistributorParameter = preferred_Distributor != null ?
                new ObjectParameter("Preferred_Distributor", preferred_Distributor) :
                new ObjectParameter("Preferred_Distributor", typeof(string));
    
            var preferred_Distributor2Parameter = preferred_Distributor2 != null ?
                new ObjectParameter("Preferred_Distributor2", preferred_Distributor2) :
                new ObjectParameter("Preferred_Distributor2", typeof(string));
    
            var pesticide_NumberParameter = pesticide_Number != null ?
                new ObjectParameter("Pesticide_Number", pesticide_Number) :
                new ObjectParameter("Pesticide_Number", typeof(string));
    
            var pAN_NumberParameter = pAN_Number != null ?
                new ObjectParameter("PAN_Number", pAN_Number) :
                new ObjectParameter("PAN_Number", typeof(string));
    
            var ser_Tax_NumberParameter = ser_Tax_Number != null ?
                new ObjectParameter("Ser_Tax_Number", ser_Tax_Number) :
                new ObjectParameter("Ser_Tax_Number", typeof(string));
    
            var vAT_NumberParameter = vAT_Number != null ?
                new ObjectParameter("VAT_Number", vAT_Number) :
                new ObjectParameter("VAT_Number", typeof(string));
    
            // Turnover figures are decimals; a missing value becomes a decimal-typed null rather
            // than zero, so 0 and null reach the procedure as different inputs.
            var annual_TurnoverParameter = annual_Turnover.HasValue ?
                new ObjectParameter("Annual_Turnover", annual_Turnover) :
                new ObjectParameter("Annual_Turnover", typeof(decimal));
    
            var raltevio_TurnoverParameter = raltevio_Turnover.HasValue ?
                new ObjectParameter("Raltevio_Turnover", raltevio_Turnover) :
                new ObjectParameter("Raltevio_Turnover", typeof(decimal));
    
            var shop_Opening_DateParameter = shop_Opening_Date.HasValue ?
                new ObjectParameter("Shop_Opening_Date", shop_Opening_Date) :
                new ObjectParameter("Shop_Opening_Date", typeof(System.DateTime));
    
            var counter_TypeParameter = counter_Type != null ?
                new ObjectParameter("Counter_Type", counter_Type) :
                new ObjectParameter("Counter_Type", typeof(string));
    
            var existing_Company1Parameter = existing_Company1 != null ?
                new ObjectParameter("Existing_Company1", existing_Company1) :
                new ObjectParameter("Existing_Company1", typeof(string));
    
            var company1_Annual_TurnoverParameter = company1_Annual_Turnover.HasValue ?
                new ObjectParameter("Company1_Annual_Turnover", company1_Annual_Turnover) :
                new ObjectParameter("Company1_Annual_Turnover", typeof(decimal));
    
            var existing_Company2Parameter = existing_Company2 != null ?
                new ObjectParameter("Existing_Company2", existing_Company2) :
                new ObjectParameter("Existing_Company2", typeof(string));
    
            var company2_Annual_TurnoverParameter = company2_Annual_Turnover.HasValue ?
                new ObjectParameter("Company2_Annual_Turnover", company2_Annual_Turnover) :
                new ObjectParameter("Company2_Annual_Turnover", typeof(decimal));
    
            var createdByParameter = createdBy != null ?
                new ObjectParameter("CreatedBy", createdBy) :
                new ObjectParameter("CreatedBy", typeof(string));
    
            var modifiedbyParameter = modifiedby != null ?
                new ObjectParameter("Modifiedby", modifiedby) :
                new ObjectParameter("Modifiedby", typeof(string));
    
            // recordStatus is a Nullable<bool>, so three states reach the procedure: true, false,
            // or a bool-typed null when the caller leaves it unset.
            var recordStatusParameter = recordStatus.HasValue ?
                new ObjectParameter("RecordStatus", recordStatus) :
                new ObjectParameter("RecordStatus", typeof(bool));
    
            var bp_name_typeParameter = bp_name_type != null ?
                new ObjectParameter("bp_name_type", bp_name_type) :
                new ObjectParameter("bp_name_type", typeof(string));
    
            // The Mode string is passed through unchanged; which values the procedure accepts and
            // how they steer it are defined in the database, not validated here.
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new ObjectParameter("TerritoryCode", territoryCode) :
                new ObjectParameter("TerritoryCode", typeof(string));
    
            var pesticideValidityDateParameter = pesticideValidityDate.HasValue ?
                new ObjectParameter("PesticideValidityDate", pesticideValidityDate) :
                new ObjectParameter("PesticideValidityDate", typeof(System.DateTime));
    
            var aadharNumberParameter = aadharNumber != null ?
                new ObjectParameter("AadharNumber", aadharNumber) :
                new ObjectParameter("AadharNumber", typeof(string));
    
            var existingPioneerSeedsRetailerParameter = existingPioneerSeedsRetailer != null ?
                new ObjectParameter("ExistingPioneerSeedsRetailer", existingPioneerSeedsRetailer) :
                new ObjectParameter("ExistingPioneerSeedsRetailer", typeof(string));
    
            var pioneerParivarMemberParameter = pioneerParivarMember != null ?
                new ObjectParameter("PioneerParivarMember", pioneerParivarMember) :
                new ObjectParameter("PioneerParivarMember", typeof(string));
    
            var blockMandalParameter = blockMandal != null ?
                new ObjectParameter("BlockMandal", blockMandal) :
                new ObjectParameter("BlockMandal", typeof(string));
    
            var villageAreaParameter = villageArea != null ?
                new ObjectParameter("VillageArea", villageArea) :
                new ObjectParameter("VillageArea", typeof(string));
    
            var pioneerParivarRetailerIDParameter = pioneerParivarRetailerID != null ?
                new ObjectParameter("PioneerParivarRetailerID", pioneerParivarRetailerID) :
                new ObjectParameter("PioneerParivarRetailerID", typeof(string));
    
            var marital_StatusParameter = marital_Status != null ?
                new ObjectParameter("Marital_Status", marital_Status) :
                new ObjectParameter("Marital_Status", typeof(string));
    
            // Terms_Auth, like RecordStatus, is sent as a bool-typed null when unset, so a missing
            // consent value never arrives as false.
            var terms_AuthParameter = terms_Auth.HasValue ?
                new ObjectParameter("Terms_Auth", terms_Auth) :
                new ObjectParameter("Terms_Auth", typeof(bool));
    
            var wed_aniversaryParameter = wed_aniversary.HasValue ?
                new ObjectParameter("Wed_aniversary", wed_aniversary) :
                new ObjectParameter("Wed_aniversary", typeof(System.DateTime));
    
            // Every parameter built above must appear in this call, and each ObjectParameter's
            // name must match a parameter of the USP_AddEditRetailer function import. A parameter
            // added to the procedure and the model but left out here, or a misspelled name, makes
            // the call fail at run time. The int returned is the rows-affected count, separate
            // from whatever value retunID carries after the call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_AddEditRetailer", assignTOParameter, retailer_idParameter, new_To_RCParameter, firm_NameParameter, first_NameParameter, last_NameParameter, primary_MobileParameter, secondary_MobileParameter, telephoneParameter, emailParameter, retailer_DoBParameter, ret_GenderParameter, shop_Address1Parameter, shop_Address2Parameter, shop_Address3Parameter, shop_Address4Parameter, stateParameter, districtParameter, pINCodeParameter, preferred_DistributorParameter, preferred_Distributor2Parameter, pesticide_NumberParameter, pAN_NumberParameter, ser_Tax_NumberParameter, vAT_NumberParameter, annual_TurnoverParameter, raltevio_TurnoverParameter, shop_Opening_DateParameter, counter_TypeParameter, existing_Company1Parameter, company1_Annual_TurnoverParameter, existing_Company2Parameter, company2_Annual_TurnoverParameter, createdByParameter, modifiedbyParameter, recordStatusParameter, bp_name_typeParameter, modeParameter, territoryCodeParameter, pesticideValidityDateParameter, aadharNumberParameter, existingPioneerSeedsRetailerParameter, pioneerParivarMemberParameter, blockMandalParameter, villageAreaParameter, pioneerParivarRetailerIDParameter, marital_StatusParameter, terms_AuthParameter, wed_aniversaryParameter, retunID);
        }
    }
}
