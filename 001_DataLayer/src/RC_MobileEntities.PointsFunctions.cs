/*
 * Exposes database routines, imported into the entity model, as typed methods on the Entity
 * Framework context. Each method turns its arguments into ObjectParameter objects and hands them,
 * with the import's name, to the ObjectContext that sits behind this DbContext. A present argument
 * becomes a parameter with that value, while a null argument becomes a parameter that carries only
 * a CLR type and reaches the database as null. Methods typed ObjectResult<T> return rows that the
 * caller reads once, and methods returning int only run a command. Some methods also take
 * ObjectParameter objects built by the caller, which the routine fills as outputs and the caller
 * reads after the call.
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
        /// Sends four strings to the Clp_Cust_HeaderRequst import and maps each returned row to
        /// Clp_Cust_HeaderRequst_Result. The method is virtual, so a derived context or test double
        /// can override it without touching the database.
        /// </summary>
        public virtual ObjectResult<Clp_Cust_HeaderRequst_Result> Clp_Cust_HeaderRequst(string custId, string mobileNo, string deviceId, string authenticationToken)
        {
            // The type-only branch is needed because a null value alone tells Entity Framework
            // nothing about the parameter's type. An empty string is not null, so custId = "" is
            // sent as an empty string rather than as a database null.
            var custIdParameter = custId != null ?
                new ObjectParameter("CustId", custId) :
                new ObjectParameter("CustId", typeof(string));
    
            var mobileNoParameter = mobileNo != null ?
                new ObjectParameter("MobileNo", mobileNo) :
                new ObjectParameter("MobileNo", typeof(string));
    
            var deviceIdParameter = deviceId != null ?
                new ObjectParameter("DeviceId", deviceId) :
                new ObjectParameter("DeviceId", typeof(string));
    
            var authenticationTokenParameter = authenticationToken != null ?
                new ObjectParameter("AuthenticationToken", authenticationToken) :
                new ObjectParameter("AuthenticationToken", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is the only way
            // to reach ObjectContext.ExecuteFunction here. The returned ObjectResult can be
            // enumerated only once, so a caller that needs the rows twice must copy them first,
            // for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Clp_Cust_HeaderRequst_Result>("Clp_Cust_HeaderRequst", custIdParameter, mobileNoParameter, deviceIdParameter, authenticationTokenParameter);
        }
    
        /// <summary>
        /// One input, "Type", which is null when type is null, selects the rows that come back as
        /// USP_getDocumentDetails_Result objects.
        /// </summary>
        public virtual ObjectResult<USP_getDocumentDetails_Result> USP_getDocumentDetails(string type)
        {
            var typeParameter = type != null ?
                new ObjectParameter("Type", type) :
                new ObjectParameter("Type", typeof(string));
    
            // Each parameter name string has to match the function import's parameter name
            // exactly, so renaming the C# argument is harmless but editing the quoted name is not.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_getDocumentDetails_Result>("USP_getDocumentDetails", typeParameter);
        }
    
        /// <summary>
        /// Passes five strings, including two XML payloads, to a routine that returns no mapped
        /// rows. The int result comes from the non-generic ExecuteFunction, which gives back the
        /// number of rows the command reports as affected.
        /// </summary>
        public virtual int USP_PB_EarnTransaction_ReverseEarnTransaction_Request_Response(string retailer_ID, string cardNo, string request_type, string request_XML, string response_XML)
        {
            // The XML arguments are passed through as plain strings, and nothing here checks that
            // they are well formed. A null payload becomes a typed string parameter and reaches
            // the database as null.
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var cardNoParameter = cardNo != null ?
                new ObjectParameter("CardNo", cardNo) :
                new ObjectParameter("CardNo", typeof(string));
    
            var request_typeParameter = request_type != null ?
                new ObjectParameter("Request_type", request_type) :
                new ObjectParameter("Request_type", typeof(string));
    
            var request_XMLParameter = request_XML != null ?
                new ObjectParameter("Request_XML", request_XML) :
                new ObjectParameter("Request_XML", typeof(string));
    
            var response_XMLParameter = response_XML != null ?
                new ObjectParameter("Response_XML", response_XML) :
                new ObjectParameter("Response_XML", typeof(string));
    
            // The non-generic overload runs the command at once and materialises nothing. Once
            // this returns, the work is done, and there is no result object left to enumerate or
            // dispose.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_PB_EarnTransaction_ReverseEarnTransaction_Request_Response", retailer_IDParameter, cardNoParameter, request_typeParameter, request_XMLParameter, response_XMLParameter);
        }
    
        /// <summary>
        /// Returns one nullable int per row of the routine's single result column. A database null
        /// in that column becomes null in C#, and a routine that returns no rows gives an empty
        /// sequence, not a zero.
        /// </summary>
        public virtual ObjectResult<Nullable<int>> USP_SelectLanvolixAvailablePoints(string retailer_ID)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            // Typing the result as Nullable<int> instead of int keeps a null column value from
            // failing during materialisation.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<int>>("USP_SelectLanvolixAvailablePoints", retailer_IDParameter);
        }
    
        /// <summary>
        /// Reads each row's single column as a string. The parameter is spelled "Retailer_id" here,
        /// and it must stay as the import declares it, not match the "Retailer_ID" casing used by
        /// other methods in this class.
        /// </summary>
        public virtual ObjectResult<string> USP_GetRetailerDetailerForPointsTransfer(string retailer_id)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            // As with every ObjectResult here, the data reader stays open until the sequence has
            // been read to the end or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<string>("USP_GetRetailerDetailerForPointsTransfer", retailer_idParameter);
        }
    
        /// <summary>
        /// Mixes string and nullable int inputs and maps the rows to
        /// USP_LanvolixPointsDeduction_Result. Both int arguments use HasValue, not a null check,
        /// to choose between a valued parameter and a typed one.
        /// </summary>
        public virtual ObjectResult<USP_LanvolixPointsDeduction_Result> USP_LanvolixPointsDeduction(string retailer_ID, Nullable<int> points, Nullable<int> partnerID, string transaction_Type, string earn_ReferenceID)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            // For example, points = 50 produces "Points" with the value 50, while points = null
            // produces a "Points" parameter typed int with no value, which the database receives
            // as null. Passing the nullable itself is fine because a present value boxes as a
            // plain int.
            var pointsParameter = points.HasValue ?
                new ObjectParameter("Points", points) :
                new ObjectParameter("Points", typeof(int));
    
            // partnerID follows the same rule: a null value keeps the int type, so the database
            // parameter still has the expected type.
            var partnerIDParameter = partnerID.HasValue ?
                new ObjectParameter("PartnerID", partnerID) :
                new ObjectParameter("PartnerID", typeof(int));
    
            var transaction_TypeParameter = transaction_Type != null ?
                new ObjectParameter("Transaction_Type", transaction_Type) :
                new ObjectParameter("Transaction_Type", typeof(string));
    
            var earn_ReferenceIDParameter = earn_ReferenceID != null ?
                new ObjectParameter("Earn_ReferenceID", earn_ReferenceID) :
                new ObjectParameter("Earn_ReferenceID", typeof(string));
    
            // The five parameters are listed in the same order as the method's arguments, and that
            // order is kept from one edit to the next.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_LanvolixPointsDeduction_Result>("USP_LanvolixPointsDeduction", retailer_IDParameter, pointsParameter, partnerIDParameter, transaction_TypeParameter, earn_ReferenceIDParameter);
        }
    
        /// <summary>
        /// Sends a retailer id, the SD string, an optional partner id and a reference string, and
        /// returns only the affected-row count. Nothing is read back apart from that count.
        /// </summary>
        public virtual int USP_RevertRetailerPoints(string retailer_ID, string sD, Nullable<int> partnerID, string earn_ReferenceID)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var sDParameter = sD != null ?
                new ObjectParameter("SD", sD) :
                new ObjectParameter("SD", typeof(string));
    
            var partnerIDParameter = partnerID.HasValue ?
                new ObjectParameter("PartnerID", partnerID) :
                new ObjectParameter("PartnerID", typeof(int));

            var earn_ReferenceIDParameter = earn_ReferenceID != null ?
                new ObjectParameter("Earn_ReferenceID", earn_ReferenceID) :
                new ObjectParameter("Earn_ReferenceID", typeof(string));
    
            // The count returned here is whatever the database reports, so a caller must not treat
            // it as a points total.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_RevertRetailerPoints", retailer_IDParameter, sDParameter, partnerIDParameter, earn_ReferenceIDParameter);
        }
    
        /// <summary>
        /// Takes twelve inputs plus a caller-built status parameter that the routine fills as an
        /// output. The caller must create status with the name and type the import declares, for
        /// example new ObjectParameter("Status", typeof(int)), and read status.Value after this
        /// method returns.
        /// </summary>
        public virtual int USP_Insert_PB_PointsTransferDetails(string retailer_ID, string cardNo, Nullable<int> points, string request_Type, string partnerUId, string mode, Nullable<int> partnerID, string sD, string lMID, string lTID, string referencID, string return_ReferenceID, ObjectParameter status)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var cardNoParameter = cardNo != null ?
                new ObjectParameter("CardNo", cardNo) :
                new ObjectParameter("CardNo", typeof(string));
    
            // points is the only numeric input among the twelve, and the other inputs are strings.
            // A null value is sent as a typed int null, not as zero.
            var pointsParameter = points.HasValue ?
                new ObjectParameter("Points", points) :
                new ObjectParameter("Points", typeof(int));
    
            var request_TypeParameter = request_Type != null ?
                new ObjectParameter("Request_Type", request_Type) :
                new ObjectParameter("Request_Type", typeof(string));
    
            var partnerUIdParameter = partnerUId != null ?
                new ObjectParameter("PartnerUId", partnerUId) :
                new ObjectParameter("PartnerUId", typeof(string));
    
            var modeParameter = mode != null ?
                new ObjectParameter("Mode", mode) :
                new ObjectParameter("Mode", typeof(string));
    
            var partnerIDParameter = partnerID.HasValue ?
                new ObjectParameter("PartnerID", partnerID) :
                new ObjectParameter("PartnerID", typeof(int));
    
            var sDParameter = sD != null ?
                new ObjectParameter("SD", sD) :
                new ObjectParameter("SD", typeof(string));
    
            var lMIDParameter = lMID != null ?
                new ObjectParameter("LMID", lMID) :
                new ObjectParameter("LMID", typeof(string));
    
            var lTIDParameter = lTID != null ?
                new ObjectParameter("LTID", lTID) :
                new ObjectParameter("LTID", typeof(string));
    
            var referencIDParameter = referencID != null ?
                new ObjectParameter("ReferencID", referencID) :
                new ObjectParameter("ReferencID", typeof(string));
    
            var return_ReferenceIDParameter = return_ReferenceID != null ?
                new ObjectParameter("Return_ReferenceID", return_ReferenceID) :
                new ObjectParameter("Return_ReferenceID", typeof(string));
    
            // status is passed through exactly as the caller built it, not wrapped again. Because
            // the non-generic call completes the command before it returns, the output value is
            // available as soon as this method returns.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Insert_PB_PointsTransferDetails", retailer_IDParameter, cardNoParameter, pointsParameter, request_TypeParameter, partnerUIdParameter, modeParameter, partnerIDParameter, sDParameter, lMIDParameter, lTIDParameter, referencIDParameter, return_ReferenceIDParameter, status);
        }
    
        /// <summary>
        /// Uses the lower-case "Retailer_id" name and maps each returned row to
        /// USP_CheckRetailerProfileUpdate_Result.
        /// </summary>
        public virtual ObjectResult<USP_CheckRetailerProfileUpdate_Result> USP_CheckRetailerProfileUpdate(string retailer_id)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            // Rows are materialised lazily as the caller enumerates them, so database errors
            // raised while reading can surface during enumeration rather than during this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckRetailerProfileUpdate_Result>("USP_CheckRetailerProfileUpdate", retailer_idParameter);
        }
    
        /// <summary>
        /// Takes a retailer id and a second string sent under the parameter name "Enviromnet". That
        /// quoted name must stay exactly as written for the import to bind it.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerProfileForPBUpdate_Result> USP_GetRetailerProfileForPBUpdate(string retailerID, string enviromnet)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            var enviromnetParameter = enviromnet != null ?
                new ObjectParameter("Enviromnet", enviromnet) :
                new ObjectParameter("Enviromnet", typeof(string));
    
            // The two parameters keep the argument order, and the rows are mapped to
            // USP_GetRetailerProfileForPBUpdate_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerProfileForPBUpdate_Result>("USP_GetRetailerProfileForPBUpdate", retailerIDParameter, enviromnetParameter);
        }
    
        /// <summary>
        /// Passes a retailer id, a group id and an optional int flag, and returns only the
        /// affected-row count.
        /// </summary>
        public virtual int USP_Profile_Update_TrackForDemog_Status(string retailer_ID, string groupID, Nullable<int> sentToPB)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            var groupIDParameter = groupID != null ?
                new ObjectParameter("GroupID", groupID) :
                new ObjectParameter("GroupID", typeof(string));
    
            // A null sentToPB becomes a typed int null, not 0, so the routine can tell a missing
            // value apart from an explicit zero.
            var sentToPBParameter = sentToPB.HasValue ?
                new ObjectParameter("SentToPB", sentToPB) :
                new ObjectParameter("SentToPB", typeof(int));
    
            // The non-generic overload means the routine's result rows, if it returns any, are not
            // read or mapped.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_Profile_Update_TrackForDemog_Status", retailer_IDParameter, groupIDParameter, sentToPBParameter);
        }
    
        /// <summary>
        /// Same shape as USP_GetRetailerProfileForPBUpdate, but the second parameter is spelled
        /// "Environment" and the first is "Retailer_id". Each method must use its own import's
        /// exact names.
        /// </summary>
        public virtual ObjectResult<USP_GetRetailerDetailsForPaybackEnrollment_Result> USP_GetRetailerDetailsForPaybackEnrollment(string retailer_id, string environment)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
            var environmentParameter = environment != null ?
                new ObjectParameter("Environment", environment) :
                new ObjectParameter("Environment", typeof(string));
    
            // The rows map to USP_GetRetailerDetailsForPaybackEnrollment_Result and can be
            // enumerated only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_GetRetailerDetailsForPaybackEnrollment_Result>("USP_GetRetailerDetailsForPaybackEnrollment", retailer_idParameter, environmentParameter);
        }
    
        /// <summary>
        /// Sends nine inputs, one nullable bool and four nullable ints among them, plus a
        /// caller-built message parameter that the routine fills as an output. The caller reads
        /// message.Value after this method returns, once the command has completed.
        /// </summary>
        public virtual int USP_UpdateRetailerWhatsApp(string retailerID, Nullable<bool> isWhatsApp, Nullable<int> requestType, Nullable<int> isGPay, string googlePayNo, Nullable<int> uPI_TYPE_firm, Nullable<int> uPI_TYPE_Personal, string uPI_ID_firm, string uPI_ID_personal, ObjectParameter message)
        {
            var retailerIDParameter = retailerID != null ?
                new ObjectParameter("RetailerID", retailerID) :
                new ObjectParameter("RetailerID", typeof(string));
    
            // For a nullable bool the fallback parameter is typed bool, so a missing value reaches
            // the database as a null of that type and not as false.
            var isWhatsAppParameter = isWhatsApp.HasValue ?
                new ObjectParameter("IsWhatsApp", isWhatsApp) :
                new ObjectParameter("IsWhatsApp", typeof(bool));
    
            var requestTypeParameter = requestType.HasValue ?
                new ObjectParameter("RequestType", requestType) :
                new ObjectParameter("RequestType", typeof(int));
    
            var isGPayParameter = isGPay.HasValue ?
                new ObjectParameter("IsGPay", isGPay) :
                new ObjectParameter("IsGPay", typeof(int));
    
            var googlePayNoParameter = googlePayNo != null ?
                new ObjectParameter("GooglePayNo", googlePayNo) :
                new ObjectParameter("GooglePayNo", typeof(string));
    
            var uPI_TYPE_firmParameter = uPI_TYPE_firm.HasValue ?
                new ObjectParameter("UPI_TYPE_firm", uPI_TYPE_firm) :
                new ObjectParameter("UPI_TYPE_firm", typeof(int));
    
            var uPI_TYPE_PersonalParameter = uPI_TYPE_Personal.HasValue ?
                new ObjectParameter("UPI_TYPE_Personal", uPI_TYPE_Personal) :
                new ObjectParameter("UPI_TYPE_Personal", typeof(int));
    
            var uPI_ID_firmParameter = uPI_ID_firm != null ?
                new ObjectParameter("UPI_ID_firm", uPI_ID_firm) :
                new ObjectParameter("UPI_ID_firm", typeof(string));
    
            var uPI_ID_personalParameter = uPI_ID_personal != null ?
                new ObjectParameter("UPI_ID_personal", uPI_ID_personal) :
                new ObjectParameter("UPI_ID_personal", typeof(string));
    
            // The nine built parameters come first and the caller's message parameter comes last,
            // following the method's argument order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_UpdateRetailerWhatsApp", retailerIDParameter, isWhatsAppParameter, requestTypeParameter, isGPayParameter, googlePayNoParameter, uPI_TYPE_firmParameter, uPI_TYPE_PersonalParameter, uPI_ID_firmParameter, uPI_ID_personalParameter, message);
        }
    
        /// <summary>
        /// Adds or edits a retailer record through one call with thirty-nine inputs and six
        /// caller-built outputs: retunID, message, outMessage, outWhatsApp and qC_ProfileUpdate.
        /// Each output must be created by the caller with the import's name and type and is read
        /// from its Value after the call.
        /// </summary>
        public virtual int USP_AddEditRetailerMaster(string retailer_id, string firm_Name, string first_Name, string last_Name, string primary_Mobile, Nullable<System.DateTime> retailer_DoB, string marital_Status, Nullable<System.DateTime> wed_aniversary, string shop_Address1, string shop_Address2, string pINCode, string lOB, string seed_Licence_No, Nullable<System.DateTime> seed_Licence_Expiry, Nullable<int> govt_Proof, string identity_Number, string preferred_Distributor1, string preferred_Distributor2, string pesticide_Number, Nullable<System.DateTime> pesticideValidityDate, string existing_Dist_Other_Company, Nullable<decimal> annual_Turnover, string bp_lati, string bp_long, string enrollmentSource, string retailer_Status, string retailerVolumeXML, ObjectParameter retunID, ObjectParameter message, ObjectParameter outMessage, Nullable<int> dist_Code_one_Pre_Req, Nullable<int> dist_Code_Two_Pre_Req, Nullable<bool> isWhatsApp, string email, ObjectParameter outWhatsApp, string subTerritoryCode, string sEED_Pref_Dist1, string sEED_Pref_Dist2, string sEED_Pref_Dist3, string googlePayNo, Nullable<int> uPI_TYPE_firm, Nullable<int> uPI_TYPE_Personal, string uPI_ID_firm, string uPI_ID_personal, ObjectParameter qC_ProfileUpdate)
        {
            var retailer_idParameter = retailer_id != null ?
                new ObjectParameter("Retailer_id", retailer_id) :
                new ObjectParameter("Retailer_id", typeof(string));
    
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
    
            // The date arguments (DoB, anniversary, licence expiry, pesticide validity) fall back
            // to typed DateTime parameters. A missing date is sent as null, never as
            // DateTime.MinValue.
            var retailer_DoBParameter = retailer_DoB.HasValue ?
                new ObjectParameter("Retailer_DoB", retailer_DoB) :
                new ObjectParameter("Retailer_DoB", typeof(System.DateTime));
    
            var marital_StatusParameter = marital_Status != null ?
                new ObjectParameter("Marital_Status", marital_Status) :
                new ObjectParameter("Marital_Status", typeof(string));
    
            var wed_aniversaryParameter = wed_aniversary.HasValue ?
                new ObjectParameter("Wed_aniversary", wed_aniversary) :
                new ObjectParameter("Wed_aniversary", typeof(System.DateTime));
    
            var shop_Address1Parameter = shop_Address1 != null ?
                new ObjectParameter("Shop_Address1", shop_Address1) :
                new ObjectParameter("Shop_Address1", typeof(string));
    
            var shop_Address2Parameter = shop_Address2 != null ?
                new ObjectParameter("Shop_Address2", shop_Address2) :
                new ObjectParameter("Shop_Address2", typeof(string));
    
            var pINCodeParameter = pINCode != null ?
                new ObjectParameter("PINCode", pINCode) :
                new ObjectParameter("PINCode", typeof(string));
    
            var lOBParameter = lOB != null ?
                new ObjectParameter("LOB", lOB) :
                new ObjectParameter("LOB", typeof(string));
    
            var seed_Licence_NoParameter = seed_Licence_No != null ?
                new ObjectParameter("Seed_Licence_No", seed_Licence_No) :
                new ObjectParameter("Seed_Licence_No", typeof(string));
    
            var seed_Licence_ExpiryParameter = seed_Licence_Expiry.HasValue ?
                new ObjectParameter("Seed_Licence_Expiry", seed_Licence_Expiry) :
                new ObjectParameter("Seed_Licence_Expiry", typeof(System.DateTime));
    
            var govt_ProofParameter = govt_Proof.HasValue ?
                new ObjectParameter("Govt_Proof", govt_Proof) :
                new ObjectParameter("Govt_Proof", typeof(int));
    
            var identity_NumberParameter = identity_Number != null ?
                new ObjectParameter("Identity_Number", identity_Number) :
                new ObjectParameter("Identity_Number", typeof(string));
    
            var preferred_Distributor1Parameter = preferred_Distributor1 != null ?
                new ObjectParameter("Preferred_Distributor1", preferred_Distributor1) :
                new ObjectParameter("Preferred_Distributor1", typeof(string));
    
            var preferred_Distributor2Parameter = preferred_Distributor2 != null ?
                new ObjectParameter("Preferred_Distributor2", preferred_Distributor2) :
                new ObjectParameter("Preferred_Distributor2", typeof(string));

            var pesticide_NumberParameter = pesticide_Number != null ?
                new ObjectParameter("Pesticide_Number", pesticide_Number) :
                new ObjectParameter("Pesticide_Number", typeof(string));
    
            var pesticideValidityDateParameter = pesticideValidityDate.HasValue ?
                new ObjectParameter("PesticideValidityDate", pesticideValidityDate) :
                new ObjectParameter("PesticideValidityDate", typeof(System.DateTime));
    
            var existing_Dist_Other_CompanyParameter = existing_Dist_Other_Company != null ?
                new ObjectParameter("Existing_Dist_Other_Company", existing_Dist_Other_Company) :
                new ObjectParameter("Existing_Dist_Other_Company", typeof(string));
    
            // annual_Turnover is the only decimal input, so its null case needs a typed decimal
            // parameter.
            var annual_TurnoverParameter = annual_Turnover.HasValue ?
                new ObjectParameter("Annual_Turnover", annual_Turnover) :
                new ObjectParameter("Annual_Turnover", typeof(decimal));
    
            var bp_latiParameter = bp_lati != null ?
                new ObjectParameter("bp_lati", bp_lati) :
                new ObjectParameter("bp_lati", typeof(string));
    
            var bp_longParameter = bp_long != null ?
                new ObjectParameter("bp_long", bp_long) :
                new ObjectParameter("bp_long", typeof(string));
    
            var enrollmentSourceParameter = enrollmentSource != null ?
                new ObjectParameter("EnrollmentSource", enrollmentSource) :
                new ObjectParameter("EnrollmentSource", typeof(string));
    
            var retailer_StatusParameter = retailer_Status != null ?
                new ObjectParameter("Retailer_Status", retailer_Status) :
                new ObjectParameter("Retailer_Status", typeof(string));
    
            // The volume data goes in as one XML string that is passed through unchanged. A null
            // string is sent as a typed string null.
            var retailerVolumeXMLParameter = retailerVolumeXML != null ?
                new ObjectParameter("RetailerVolumeXML", retailerVolumeXML) :
                new ObjectParameter("RetailerVolumeXML", typeof(string));
    
            var dist_Code_one_Pre_ReqParameter = dist_Code_one_Pre_Req.HasValue ?
                new ObjectParameter("Dist_Code_one_Pre_Req", dist_Code_one_Pre_Req) :
                new ObjectParameter("Dist_Code_one_Pre_Req", typeof(int));
    
            var dist_Code_Two_Pre_ReqParameter = dist_Code_Two_Pre_Req.HasValue ?
                new ObjectParameter("Dist_Code_Two_Pre_Req", dist_Code_Two_Pre_Req) :
                new ObjectParameter("Dist_Code_Two_Pre_Req", typeof(int));
    
            var isWhatsAppParameter = isWhatsApp.HasValue ?
                new ObjectParameter("IsWhatsApp", isWhatsApp) :
                new ObjectParameter("IsWhatsApp", typeof(bool));
    
            var emailParameter = email != null ?
                new ObjectParameter("Email", email) :
                new ObjectParameter("Email", typeof(string));
    
            var subTerritoryCodeParameter = subTerritoryCode != null ?
                new ObjectParameter("SubTerritoryCode", subTerritoryCode) :
                new ObjectParameter("SubTerritoryCode", typeof(string));
    
            var sEED_Pref_Dist1Parameter = sEED_Pref_Dist1 != null ?
                new ObjectParameter("SEED_Pref_Dist1", sEED_Pref_Dist1) :
                new ObjectParameter("SEED_Pref_Dist1", typeof(string));
    
            var sEED_Pref_Dist2Parameter = sEED_Pref_Dist2 != null ?
                new ObjectParameter("SEED_Pref_Dist2", sEED_Pref_Dist2) :
                new ObjectParameter("SEED_Pref_Dist2", typeof(string));
    
            var sEED_Pref_Dist3Parameter = sEED_Pref_Dist3 != null ?
                new ObjectParameter("SEED_Pref_Dist3", sEED_Pref_Dist3) :
                new ObjectParameter("SEED_Pref_Dist3", typeof(string));
    
            var googlePayNoParameter = googlePayNo != null ?
                new ObjectParameter("GooglePayNo", googlePayNo) :
                new ObjectParameter("GooglePayNo", typeof(string));
    
            var uPI_TYPE_firmParameter = uPI_TYPE_firm.HasValue ?
                new ObjectParameter("UPI_TYPE_firm", uPI_TYPE_firm) :
                new ObjectParameter("UPI_TYPE_firm", typeof(int));
    
            var uPI_TYPE_PersonalParameter = uPI_TYPE_Personal.HasValue ?
                new ObjectParameter("UPI_TYPE_Personal", uPI_TYPE_Personal) :
                new ObjectParameter("UPI_TYPE_Personal", typeof(int));
    
            var uPI_ID_firmParameter = uPI_ID_firm != null ?
                new ObjectParameter("UPI_ID_firm", uPI_ID_firm) :
                new ObjectParameter("UPI_ID_firm", typeof(string));
    
            var uPI_ID_personalParameter = uPI_ID_personal != null ?
                new ObjectParameter("UPI_ID_personal", uPI_ID_personal) :
                new ObjectParameter("UPI_ID_personal", typeof(string));
    
            // The output parameters are placed among the inputs here, not grouped at the end, in
            // the same order as the method's arguments. Moving an argument in the signature
            // therefore also means moving its parameter in this call.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("USP_AddEditRetailerMaster", retailer_idParameter, firm_NameParameter, first_NameParameter, last_NameParameter, primary_MobileParameter, retailer_DoBParameter, marital_StatusParameter, wed_aniversaryParameter, shop_Address1Parameter, shop_Address2Parameter, pINCodeParameter, lOBParameter, seed_Licence_NoParameter, seed_Licence_ExpiryParameter, govt_ProofParameter, identity_NumberParameter, preferred_Distributor1Parameter, preferred_Distributor2Parameter, pesticide_NumberParameter, pesticideValidityDateParameter, existing_Dist_Other_CompanyParameter, annual_TurnoverParameter, bp_latiParameter, bp_longParameter, enrollmentSourceParameter, retailer_StatusParameter, retailerVolumeXMLParameter, retunID, message, outMessage, dist_Code_one_Pre_ReqParameter, dist_Code_Two_Pre_ReqParameter, isWhatsAppParameter, emailParameter, outWhatsApp, subTerritoryCodeParameter, sEED_Pref_Dist1Parameter, sEED_Pref_Dist2Parameter, sEED_Pref_Dist3Parameter, googlePayNoParameter, uPI_TYPE_firmParameter, uPI_TYPE_PersonalParameter, uPI_ID_firmParameter, uPI_ID_personalParameter, qC_ProfileUpdate);
        }
    
        /// <summary>
        /// Sends a retailer id, an optional int valueType and a string value, and maps each
        /// returned row to USP_CheckGooglePayUPI_Result.
        /// </summary>
        public virtual ObjectResult<USP_CheckGooglePayUPI_Result> USP_CheckGooglePayUPI(string retailer_ID, Nullable<int> valueType, string value)
        {
            var retailer_IDParameter = retailer_ID != null ?
                new ObjectParameter("Retailer_ID", retailer_ID) :
                new ObjectParameter("Retailer_ID", typeof(string));
    
            // A null valueType is sent as a typed int null, not as 0, so the routine receives no
            // type value at all.
            var valueTypeParameter = valueType.HasValue ?
                new ObjectParameter("ValueType", valueType) :
                new ObjectParameter("ValueType", typeof(int));
    
            var valueParameter = value != null ?
                new ObjectParameter("Value", value) :
                new ObjectParameter("Value", typeof(string));
    
            // The caller must enumerate or dispose the returned ObjectResult to release its data
            // reader, as with the other row-returning methods in this class.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<USP_CheckGooglePayUPI_Result>("USP_CheckGooglePayUPI", retailer_IDParameter, valueTypeParameter, valueParameter);
        }
    }
}
