/*
 * Exposes database stored procedures as typed methods on the RC_MobileEntities context, so callers
 * can run them through Entity Framework without writing SQL. Each method follows the same path: it
 * turns every argument into a named ObjectParameter, uses a typed null parameter when the argument
 * is null, then passes the parameters to the underlying ObjectContext.ExecuteFunction under the
 * procedure's name. Methods that return int give back the count Entity Framework reports as rows
 * affected, while those returning ObjectResult stream the procedure's rows mapped onto a result
 * type. Two methods also take a caller-built ObjectParameter, whose Value is written back during
 * the call. The methods keep no fields of their own between calls.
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
        /// Runs sp_creatediagram with four inputs and returns the int from ExecuteFunction, which
        /// Entity Framework reports as the number of rows affected. For example, ("Main", null, 1,
        /// bytes) sends diagramname = "Main", owner_id as an int-typed NULL, version = 1 and
        /// definition = bytes. Like every method here it is virtual, so a derived context can
        /// override it.
        /// </summary>
        public virtual int sp_creatediagram(string diagramname, Nullable<int> owner_id, Nullable<int> version, byte[] definition)
        {
            // A null string cannot supply its own type, so the second constructor gives the
            // parameter its CLR type and leaves its value empty, and the provider sends it as a
            // database NULL. An empty string is not null and is passed through unchanged.
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            // For nullable value types the test is HasValue rather than a null check. With a
            // value, the int is passed. Otherwise the parameter is typed as int and carries no
            // value, so 0 and null stay distinct.
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            var versionParameter = version.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("version", version) :
                new System.Data.Entity.Core.Objects.ObjectParameter("version", typeof(int));
    
            // The diagram definition is passed as a whole byte array. A null array becomes a
            // byte[]-typed NULL, while an empty array is not null and is sent as a zero-length
            // value.
            var definitionParameter = definition != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("definition", definition) :
                new System.Data.Entity.Core.Objects.ObjectParameter("definition", typeof(byte[]));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is what exposes
            // the ObjectContext that can execute function imports. The function name string and
            // each parameter name must match the function import in the model, or the call fails
            // at run time.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_creatediagram", diagramnameParameter, owner_idParameter, versionParameter, definitionParameter);
        }

        /// <summary>
        /// Runs sp_dropdiagram for a diagram name and owner and returns the affected-row count.
        /// Either argument may be null, and it is then sent as a typed NULL.
        /// </summary>
        public virtual int sp_dropdiagram(string diagramname, Nullable<int> owner_id)
        {
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            // The procedure runs when this line executes. The non-generic ExecuteFunction maps no
            // rows, so only the count comes back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_dropdiagram", diagramnameParameter, owner_idParameter);
        }

        /// <summary>
        /// Runs sp_helpdiagramdefinition and maps its rows onto sp_helpdiagramdefinition_Result.
        /// Unlike the int methods, it hands back rows rather than a count.
        /// </summary>
        public virtual ObjectResult<sp_helpdiagramdefinition_Result> sp_helpdiagramdefinition(string diagramname, Nullable<int> owner_id)
        {
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            // The returned ObjectResult reads rows as it is enumerated and can be enumerated only
            // once; a second pass throws. Callers that need the rows twice must copy them first,
            // for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_helpdiagramdefinition_Result>("sp_helpdiagramdefinition", diagramnameParameter, owner_idParameter);
        }

        /// <summary>
        /// Runs sp_helpdiagrams with the same two optional filters as sp_helpdiagramdefinition and
        /// returns its rows as sp_helpdiagrams_Result objects.
        /// </summary>
        public virtual ObjectResult<sp_helpdiagrams_Result> sp_helpdiagrams(string diagramname, Nullable<int> owner_id)
        {
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            // The data reader stays open until the ObjectResult is fully enumerated or disposed,
            // so leaving it half-read can block other commands on the same connection.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sp_helpdiagrams_Result>("sp_helpdiagrams", diagramnameParameter, owner_idParameter);
        }

        /// <summary>
        /// Runs sp_renamediagram with the current name, the owner and the new name, and returns the
        /// affected-row count.
        /// </summary>
        public virtual int sp_renamediagram(string diagramname, Nullable<int> owner_id, string new_diagramname)
        {
            var diagramnameParameter = diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("diagramname", typeof(string));
    
            var owner_idParameter = owner_id.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", owner_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("owner_id", typeof(int));
    
            // The new name follows the same null rule as the current one. If both are null, two
            // string-typed NULLs are sent, and the outcome is left to the procedure.
            var new_diagramnameParameter = new_diagramname != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("new_diagramname", new_diagramname) :
                new System.Data.Entity.Core.Objects.ObjectParameter("new_diagramname", typeof(string));
    
            // Parameters are passed as current name, owner, then new name. Each is identified by
            // its name string, so these strings must stay in step with the function import.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_renamediagram", diagramnameParameter, owner_idParameter, new_diagramnameParameter);
        }

        /// <summary>
        /// Runs sp_upgraddiagrams with no parameters and returns the affected-row count from
        /// ExecuteFunction.
        /// </summary>
        public virtual int sp_upgraddiagrams()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("sp_upgraddiagrams");
        }

        /// <summary>
        /// Runs USP_UpdateReatailerData1 with no arguments and returns the affected-row count. The
        /// procedure is looked up in the model by the exact string given.
        /// </summary>
        public virtual int USP_UpdateReatailerData1()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateReatailerData1");
        }

        /// <summary>
        /// Runs USP_GetRetailerDocuments for one retailer and returns its rows as
        /// USP_GetRetailerDocuments_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerDocuments_Result> USP_GetRetailerDocuments(string retailerID)
        {
            // The C# argument is retailerID, but the parameter string is RetailerID. Only the
            // string reaches the procedure, so only the string has to match the function import.
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            // If the procedure selects no rows, the ObjectResult yields no elements rather than
            // being null.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerDocuments_Result>("USP_GetRetailerDocuments", retailerIDParameter);
        }

        /// <summary>
        /// Runs USP_EditRetailerInformation with thirty-two inputs describing one retailer plus one
        /// caller-built parameter, and returns the affected-row count. Every input is optional on
        /// the C# side: a null becomes a typed NULL rather than being skipped, so whatever the
        /// procedure does with NULL applies to each field the caller leaves out.
        /// </summary>
        public virtual int USP_EditRetailerInformation(string retailer_id, string firm_Name, string first_Name, string last_Name, string primary_Mobile, string telephone, string email, Nullable<System.DateTime> retailer_DoB, string ret_Gender, string shop_Address1, string shop_Address2, string state, string district, string pINCode, string preferred_Distributor, string preferred_Distributor2, string territoryCode, string pesticide_Number, string pAN_Number, Nullable<decimal> annual_Turnover, string counter_Type, Nullable<bool> terms_Auth, string marital_Status, string wed_aniversary, string modifiedby, Nullable<System.DateTime> pesticideValidityDate, string aadharNumber, string existingPioneerSeedsRetailer, string pioneerParivarMember, string blockMandal, string villageArea, string pioneerParivarRetailerID, ObjectParameter retunID)
        {
            // The input parameters are built one by one with the same null-or-value pattern. The
            // order of these statements does not matter; only each name string and the list in the
            // final call do.
            var retailer_idParameter = retailer_id != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_id", retailer_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_id", typeof(string));
    
            var firm_NameParameter = firm_Name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Firm_Name", firm_Name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Firm_Name", typeof(string));
    
            var first_NameParameter = first_Name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("First_Name", first_Name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("First_Name", typeof(string));
    
            var last_NameParameter = last_Name != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Last_Name", last_Name) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Last_Name", typeof(string));
    
            var primary_MobileParameter = primary_Mobile != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Primary_Mobile", primary_Mobile) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Primary_Mobile", typeof(string));
    
            var telephoneParameter = telephone != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Telephone", telephone) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Telephone", typeof(string));
    
            var emailParameter = email != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", email) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Email", typeof(string));
    
            // Dates go through HasValue like the other nullable value types. A present DateTime is
            // passed as is, and this code makes no time-zone or time-of-day change.
            var retailer_DoBParameter = retailer_DoB.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_DoB", retailer_DoB) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_DoB", typeof(System.DateTime));
    
            var ret_GenderParameter = ret_Gender != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Ret_Gender", ret_Gender) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Ret_Gender", typeof(string));
    
            var shop_Address1Parameter = shop_Address1 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Shop_Address1", shop_Address1) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Shop_Address1", typeof(string));
    
            var shop_Address2Parameter = shop_Address2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Shop_Address2", shop_Address2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Shop_Address2", typeof(string));
    
            var stateParameter = state != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("State", state) :
                new System.Data.Entity.Core.Objects.ObjectParameter("State", typeof(string));
    
            var districtParameter = district != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("District", district) :
                new System.Data.Entity.Core.Objects.ObjectParameter("District", typeof(string));
    
            var pINCodeParameter = pINCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PINCode", pINCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PINCode", typeof(string));
    
            var preferred_DistributorParameter = preferred_Distributor != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Preferred_Distributor", preferred_Distributor) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Preferred_Distributor", typeof(string));
    
            var preferred_Distributor2Parameter = preferred_Distributor2 != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Preferred_Distributor2", preferred_Distributor2) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Preferred_Distributor2", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            var pesticide_NumberParameter = pesticide_Number != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Pesticide_Number", pesticide_Number) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Pesticide_Number", typeof(string));
    
            var pAN_NumberParameter = pAN_Number != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PAN_Number", pAN_Number) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PAN_Number", typeof(string));
    
            // Annual turnover is a nullable decimal, so 0m is sent as zero while null is sent as a
            // decimal-typed NULL. The two are not interchangeable here.
            var annual_TurnoverParameter = annual_Turnover.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Annual_Turnover", annual_Turnover) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Annual_Turnover", typeof(decimal));
    
            var counter_TypeParameter = counter_Type != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Counter_Type", counter_Type) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Counter_Type", typeof(string));
    
            // Terms_Auth is a nullable bool with three states: true, false, or a bool-typed NULL
            // when the caller has no value.
            var terms_AuthParameter = terms_Auth.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Terms_Auth", terms_Auth) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Terms_Auth", typeof(bool));
    
            var marital_StatusParameter = marital_Status != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Marital_Status", marital_Status) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Marital_Status", typeof(string));
    
            // Unlike the date of birth, the anniversary is a string. It is passed as text, and
            // nothing here parses it as a date.
            var wed_aniversaryParameter = wed_aniversary != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Wed_aniversary", wed_aniversary) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Wed_aniversary", typeof(string));
    
            var modifiedbyParameter = modifiedby != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Modifiedby", modifiedby) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Modifiedby", typeof(string));
    
            var pesticideValidityDateParameter = pesticideValidityDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PesticideValidityDate", pesticideValidityDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PesticideValidityDate", typeof(System.DateTime));
    
            var aadharNumberParameter = aadharNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AadharNumber", aadharNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AadharNumber", typeof(string));
    
            var existingPioneerSeedsRetailerParameter = existingPioneerSeedsRetailer != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ExistingPioneerSeedsRetailer", existingPioneerSeedsRetailer) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ExistingPioneerSeedsRetailer", typeof(string));
    
            var pioneerParivarMemberParameter = pioneerParivarMember != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PioneerParivarMember", pioneerParivarMember) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PioneerParivarMember", typeof(string));
    
            var blockMandalParameter = blockMandal != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("BlockMandal", blockMandal) :
                new System.Data.Entity.Core.Objects.ObjectParameter("BlockMandal", typeof(string));
    
            var villageAreaParameter = villageArea != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VillageArea", villageArea) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VillageArea", typeof(string));
    
            var pioneerParivarRetailerIDParameter = pioneerParivarRetailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PioneerParivarRetailerID", pioneerParivarRetailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PioneerParivarRetailerID", typeof(string));
    
            // retunID is passed through exactly as the caller built it. The caller must give it
            // the name the function import expects. Once this call returns, its Value holds what
            // the procedure wrote back for it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_EditRetailerInformation", retailer_idParameter, firm_NameParameter, first_NameParameter, last_NameParameter, primary_MobileParameter, telephoneParameter, emailParameter, retailer_DoBParameter, ret_GenderParameter, shop_Address1Parameter, shop_Address2Parameter, stateParameter, districtParameter, pINCodeParameter, preferred_DistributorParameter, preferred_Distributor2Parameter, territoryCodeParameter, pesticide_NumberParameter, pAN_NumberParameter, annual_TurnoverParameter, counter_TypeParameter, terms_AuthParameter, marital_StatusParameter, wed_aniversaryParameter, modifiedbyParameter, pesticideValidityDateParameter, aadharNumberParameter, existingPioneerSeedsRetailerParameter, pioneerParivarMemberParameter, blockMandalParameter, villageAreaParameter, pioneerParivarRetailerIDParameter, retunID);
        }

        /// <summary>
        /// Runs USP_InsertEnrollment_PB_API_Response with eight string inputs, among them request
        /// and response XML text, plus a caller-built recordID parameter. It returns the
        /// affected-row count.
        /// </summary>
        public virtual int USP_InsertEnrollment_PB_API_Response(string retailer_id, string enrollmentRequestXML, string enrollmentResponseXML, string token, string loyCardNumber, string enrollmentCode, string enrollmentMessage, string createdby, System.Data.Entity.Core.Objects.ObjectParameter recordID)
        {
            // The XML arguments are plain strings. Nothing in this method parses or checks them,
            // so the caller's text is sent unchanged, and a null sends a string-typed NULL.
            var retailer_idParameter = retailer_id != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_id", retailer_id) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Retailer_id", typeof(string));
    
            var enrollmentRequestXMLParameter = enrollmentRequestXML != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentRequestXML", enrollmentRequestXML) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentRequestXML", typeof(string));
    
            var enrollmentResponseXMLParameter = enrollmentResponseXML != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentResponseXML", enrollmentResponseXML) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentResponseXML", typeof(string));
    
            var tokenParameter = token != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", token) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Token", typeof(string));
    
            var loyCardNumberParameter = loyCardNumber != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LoyCardNumber", loyCardNumber) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LoyCardNumber", typeof(string));
    
            var enrollmentCodeParameter = enrollmentCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentCode", enrollmentCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentCode", typeof(string));
    
            var enrollmentMessageParameter = enrollmentMessage != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentMessage", enrollmentMessage) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EnrollmentMessage", typeof(string));
    
            var createdbyParameter = createdby != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Createdby", createdby) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Createdby", typeof(string));
    
            // recordID is not wrapped like the inputs. After the call, its Value carries what the
            // procedure set for it, and the caller reads it from the same object it passed in.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_InsertEnrollment_PB_API_Response", retailer_idParameter, enrollmentRequestXMLParameter, enrollmentResponseXMLParameter, tokenParameter, loyCardNumberParameter, enrollmentCodeParameter, enrollmentMessageParameter, createdbyParameter, recordID);
        }

        /// <summary>
        /// Runs USP_UpdateEnrollment_Stitch_PB_API_Response with six string inputs, among them
        /// request and response XML text, a code and a message. It returns the affected-row count
        /// and has no caller-built parameter.
        /// </summary>
        public virtual int USP_UpdateEnrollment_Stitch_PB_API_Response(string retailerID, string recordID, string stitchRequstXML, string stitchResponeXML, string stitchCode, string stitchMessage)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            // RecordID is a string here, so a caller holding a numeric identifier must format it
            // as text before the call. A null sends a string-typed NULL.
            var recordIDParameter = recordID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RecordID", recordID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RecordID", typeof(string));
    
            var stitchRequstXMLParameter = stitchRequstXML != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchRequstXML", stitchRequstXML) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchRequstXML", typeof(string));
    
            var stitchResponeXMLParameter = stitchResponeXML != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchResponeXML", stitchResponeXML) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchResponeXML", typeof(string));
    
            var stitchCodeParameter = stitchCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchCode", stitchCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchCode", typeof(string));
    
            var stitchMessageParameter = stitchMessage != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchMessage", stitchMessage) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StitchMessage", typeof(string));
    
            // All six parameters are built here from the arguments, so nothing is written back to
            // the caller apart from the returned count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateEnrollment_Stitch_PB_API_Response", retailerIDParameter, recordIDParameter, stitchRequstXMLParameter, stitchResponeXMLParameter, stitchCodeParameter, stitchMessageParameter);
        }

        /// <summary>
        /// Runs USP_CheckProfileMandatoryItems for one retailer and maps each row's value to int?.
        /// A NULL from the database arrives as null rather than throwing. If the procedure selects
        /// no rows, the sequence is empty.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_CheckProfileMandatoryItems(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            // Reading the result with, for example, FirstOrDefault gives null both when no row
            // comes back and when the row holds NULL. That call alone cannot tell the two cases
            // apart.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_CheckProfileMandatoryItems", retailerIDParameter);
        }

        /// <summary>
        /// Runs USP_getCardNoForPBAccountBalance for one retailer and returns its rows as
        /// USP_getCardNoForPBAccountBalance_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_getCardNoForPBAccountBalance_Result> USP_getCardNoForPBAccountBalance(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_getCardNoForPBAccountBalance_Result>("USP_getCardNoForPBAccountBalance", retailerIDParameter);
        }

        /// <summary>
        /// Has the same call shape as USP_getCardNoForPBAccountBalance but is bound to
        /// USP_getCardNoForPBAccountBalance1 and its own result type. Swapping the two means
        /// changing the caller's row type as well.
        /// </summary>
        public virtual ObjectResult<USP_getCardNoForPBAccountBalance1_Result> USP_getCardNoForPBAccountBalance1(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_getCardNoForPBAccountBalance1_Result>("USP_getCardNoForPBAccountBalance1", retailerIDParameter);
        }

        /// <summary>
        /// Has the same call shape again, bound to USP_getCardNoForPBAccountBalanceNew and its own
        /// result type. Each of these three methods reaches only the procedure named in its string.
        /// </summary>
        public virtual ObjectResult<USP_getCardNoForPBAccountBalanceNew_Result> USP_getCardNoForPBAccountBalanceNew(string retailerID)
        {
            var retailerIDParameter = retailerID != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", retailerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("RetailerID", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_getCardNoForPBAccountBalanceNew_Result>("USP_getCardNoForPBAccountBalanceNew", retailerIDParameter);
        }

        /// <summary>
        /// Runs USP_CheckPANCardNo with a single PAN_Number input and returns its rows as
        /// USP_CheckPANCardNo_Result objects. A null number is sent as a string-typed NULL, not
        /// skipped.
        /// </summary>
        public virtual ObjectResult<USP_CheckPANCardNo_Result> USP_CheckPANCardNo(string pAN_Number)
        {
            var pAN_NumberParameter = pAN_Number != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("PAN_Number", pAN_Number) :
                new System.Data.Entity.Core.Objects.ObjectParameter("PAN_Number", typeof(string));
    
            // The outcome comes back as rows, not as a count, so the caller must enumerate the
            // ObjectResult, once, to read it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckPANCardNo_Result>("USP_CheckPANCardNo", pAN_NumberParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ForSIO with Year, DisCode and TerritoryCode, all
        /// strings. Year is passed as text, and nothing here checks that it is numeric.
        /// </summary>
        public virtual int USP_DisplayVerificationDetails_ForSIO(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // This method uses the non-generic ExecuteFunction, so only the affected-row count
            // returns. Any rows the procedure selects are not mapped or handed back.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_DisplayVerificationDetails_ForSIO", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ForSIO_test with the same three string inputs and
        /// the same int return as USP_DisplayVerificationDetails_ForSIO. Only the procedure name
        /// differs.
        /// </summary>
        public virtual int USP_DisplayVerificationDetails_ForSIO_test(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_DisplayVerificationDetails_ForSIO_test", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ForSIO_test2 with the same three inputs and again
        /// returns only the affected-row count.
        /// </summary>
        public virtual int USP_DisplayVerificationDetails_ForSIO_test2(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_DisplayVerificationDetails_ForSIO_test2", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ForSIO_test3 with the same three inputs. Unlike the
        /// three methods above it, it returns the procedure's rows mapped onto
        /// USP_DisplayVerificationDetails_ForSIO_test3_Result.
        /// </summary>
        public virtual ObjectResult<USP_DisplayVerificationDetails_ForSIO_test3_Result> USP_DisplayVerificationDetails_ForSIO_test3(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_DisplayVerificationDetails_ForSIO_test3_Result>("USP_DisplayVerificationDetails_ForSIO_test3", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ToSIO with Year, DisCode and TerritoryCode and
        /// returns its rows as USP_DisplayVerificationDetails_ToSIO_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_DisplayVerificationDetails_ToSIO_Result> USP_DisplayVerificationDetails_ToSIO(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_DisplayVerificationDetails_ToSIO_Result>("USP_DisplayVerificationDetails_ToSIO", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayVerificationDetails_ToSIO_New with the same three inputs. Its rows use
        /// their own result type, separate from the one used by
        /// USP_DisplayVerificationDetails_ToSIO.
        /// </summary>
        public virtual ObjectResult<USP_DisplayVerificationDetails_ToSIO_New_Result> USP_DisplayVerificationDetails_ToSIO_New(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_DisplayVerificationDetails_ToSIO_New_Result>("USP_DisplayVerificationDetails_ToSIO_New", yearParameter, disCodeParameter, territoryCodeParameter);
        }

        /// <summary>
        /// Runs USP_DisplayValidationDetails_ToSIO with the same Year, DisCode and TerritoryCode
        /// inputs and returns its rows as USP_DisplayValidationDetails_ToSIO_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_DisplayValidationDetails_ToSIO_Result> USP_DisplayValidationDetails_ToSIO(string year, string disCode, string territoryCode)
        {
            var yearParameter = year != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", year) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Year", typeof(string));
    
            var disCodeParameter = disCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", disCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisCode", typeof(string));
    
            var territoryCodeParameter = territoryCode != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", territoryCode) :
                new System.Data.Entity.Core.Objects.ObjectParameter("TerritoryCode", typeof(string));
    
            // As with every ObjectResult in this class, the rows are read as they are enumerated
            // and can be enumerated only once. The reader stays open until enumeration finishes or
            // the result is disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_DisplayValidationDetails_ToSIO_Result>("USP_DisplayValidationDetails_ToSIO", yearParameter, disCodeParameter, territoryCodeParameter);
        }
    }
}
