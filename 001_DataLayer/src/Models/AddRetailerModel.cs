/*
 * Serves retailer records for a mobile client: it creates and edits retailers through stored
 * procedures, reads a retailer or lookup lists back, and moves uploaded retailer documents from a
 * temporary folder into a permanent one. Documents travel in two steps. UploadDocuments writes the
 * raw multipart file into RetailerDocumentTemp and returns only a generated file name. The client
 * later sends that name as Document1, Document2 or Document3 to AddUpdateRetailer, which copies
 * the file into RetailerDocuments once the retailer row is written and records it against the id
 * the procedure hands back. deletefilesFromTempRetailerDocument prunes the temporary folder by
 * file age, and all database work runs inside short-lived RC_MobileEntities contexts opened in
 * using blocks.
 */
using DataLayer;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;
using Newtonsoft.Json;
using System.Data;
using RalteVio.Entities.Enums;
using System.Configuration;
using log4net;

namespace DataLayer.Models
{
    public partial class AddRetailerModel
    {

        /// <summary>
        /// Retailer_id chooses the path: a non-null id runs the edit checks, and a null id runs the
        /// create checks. Both paths then pass the same argument list to USP_AddEditRetailer, read
        /// the resulting id from the RetunID output parameter, and attach up to three previously
        /// uploaded documents. Any exception, including a date string that will not parse, is
        /// caught at the bottom and returned as a Failed response whose message is the full
        /// exception text.
        /// </summary>
        public ClientResponse<String> AddUpdateRetailer(AddRetailerEntity _AE)
        {
            ClientResponse<String> ClientResponse = new ClientResponse<string>();
            try
            {
                // The four optional dates start as null and are parsed only when their text is
                // non-empty, so an empty or null string reaches the procedure as a database null.
                // Convert.ToDateTime follows the server's current culture, so the strings must use
                // a format that culture reads. GetRetailerData produces strings with
                // Convert.ToString under the same culture, which lets values round-trip between
                // the two methods.
                DateTime? _RDOB = null;
                DateTime? _ShopOpeningDate = null;
                DateTime? _Pesticide_Validity = null;
                DateTime? _Anniversary_Date = null;
                if (!String.IsNullOrEmpty(_AE.Retailer_DoB)) _RDOB = Convert.ToDateTime(_AE.Retailer_DoB);
                if (!String.IsNullOrEmpty(_AE.Shop_Opening_Date)) _ShopOpeningDate = Convert.ToDateTime(_AE.Shop_Opening_Date);
                if (!String.IsNullOrEmpty(_AE.PesticideValidity)) _Pesticide_Validity = Convert.ToDateTime(_AE.PesticideValidity);
                if (!String.IsNullOrEmpty(_AE.AnniversaryDate)) _Anniversary_Date = Convert.ToDateTime(_AE.AnniversaryDate);

                // The procedure fills this output parameter, and the code afterwards uses its
                // Value as the retailer id for the document records and for the response. The
                // initial 0 only gives the parameter its type and starting value.
                ObjectParameter RetunID = new ObjectParameter("RetunID", 0);
                // An empty string is not null, so it also takes the edit path.
                if (_AE.Retailer_id != null)
                {
                    // checked that Email and mobileno does not exist exept for same retailer code
                    String ErrorMessage = "";
                    using (RC_MobileEntities DataContext = new RC_MobileEntities())
                    {
                        // The check receives the email, the primary mobile and the retailer's own
                        // id, so the retailer's current values do not count as conflicts.
                        // SingleOrDefault yields null when the procedure returns no row and throws
                        // when it returns more than one.
                        ErrorMessage = DataContext.USP_CheckRetailerEmailidMobileNo(_AE.Email, _AE.Primary_Mobile, _AE.Retailer_id).SingleOrDefault();
                    }
                    // Only an exactly empty message lets the edit continue. A null result does not
                    // equal "", so it falls to the else branch and is reported as Failed with a
                    // null message.
                    if (ErrorMessage == "")
                    {
                        string _RetailerId = _AE.Retailer_id;
                        string _PincodeObj = _AE.PINCode;
                        string _DistrictObj = _AE.District;
                        string _StateObj = _AE.State;
                        string _AddressObj = _AE.Shop_Address1;
                        string _AddressObj1 = _AE.Shop_Address2;
                        string _PrimaryMobileObj = _AE.Primary_Mobile;
                        string _EmailObj = _AE.Email;
                        // ToString on a null DateTime? gives an empty string, so a missing birth
                        // date is passed to the profile check as empty text and not as null.
                        string _DobObj = _RDOB.ToString();
                        ProfileApprovalModel obj = new ProfileApprovalModel();
                        PBAPIConsumption Paybackobj = new PBAPIConsumption();
                        // The profile check receives the proposed contact and address values
                        // before anything is written. Its first row decides whether the edit may
                        // proceed.
                        DataTable Distributoreresponse = obj.CheckProfileUpdateOfRetailer(_RetailerId, _PincodeObj, _DistrictObj, _StateObj, _AddressObj, _AddressObj1, _PrimaryMobileObj, _EmailObj, _DobObj);
                        // The edit is refused only when a row exists and its PrincipalValue is
                        // empty. A database null also counts as empty, because DBNull.ToString
                        // returns an empty string. An empty table lets the save go ahead.
                        if (Distributoreresponse.Rows.Count > 0 && Distributoreresponse.Rows[0]["PrincipalValue"].ToString().Length == 0)
                        {
                            ClientResponse.IsStatus = false;
                            ClientResponse.ResponseCode = ResponseCode.Failed;
                            ClientResponse.ResponseMessage = "Payback Card number of this retailer is not available.";
                            ClientResponse.Response = null;
                        }
                        else
                        {
                            using (RC_MobileEntities DataContext = new RC_MobileEntities())
                            {
                                // Arguments bind to the procedure's parameters by position, so
                                // inserting or reordering one shifts every later value. The
                                // trailing numbers are labels and do not count positions. The
                                // create path below repeats this exact list, and the two calls
                                // must be changed together.
                                DataContext.USP_AddEditRetailer(null,
                                                                           _AE.Retailer_id,//2
                                                                           _AE.New_To_RC, //3
                                                                           _AE.Firm_Name, //4
                                                                           _AE.First_Name, //5
                                                                           _AE.Last_Name, //6
                                                                           _AE.Primary_Mobile, //7
                                                                           _AE.Secondary_Mobile, //8
                                                                           _AE.Telephone, //9
                                                                           _AE.Email, //10
                                                                           _RDOB, //11
                                                                           _AE.Ret_Gender, //12
                                                                           _AE.Shop_Address1, //13
                                                                           _AE.Shop_Address2, //14
                                                                           _AE.Shop_Address3, //15
                                                                           _AE.Shop_Address4, //16
                                                                           _AE.State, //17
                                                                           _AE.District, //18
                                                                           _AE.PINCode, //19
                                                                           _AE.Preferred_Distributor, //20
                                                                           _AE.Preferred_Distributor2, //21
                                                                           _AE.Pesticide_Number, //22
                                                                           _AE.PAN_Number, //23
                                                                           _AE.Ser_Tax_Number, //24
                                                                           _AE.VAT_Number, //25
                                                                           _AE.Annual_Turnover, //26
                                                                           _AE.Raltevio_Turnover, //27
                                                                           _ShopOpeningDate, //28
                                                                           _AE.Counter_Type, //29
                                                                           _AE.Existing_Company1, //30
                                                                           _AE.Company1_Annual_Turnover, //31
                                                                           _AE.Existing_Company2, //32
                                                                           _AE.Company2_Annual_Turnover, //34
                                                                           _AE.CreatedBy, //35
                                                                           _AE.Modifiedby, //36
                                                                           Convert.ToBoolean(_AE.RecordStatus), //37
                                                                           _AE.OwnerShipType, //42
                                                                           _AE.Mode, //43
                                                                           _AE.TerritoryCode,//44
                                                                           _Pesticide_Validity, //45
                                                                           _AE.AadharCard,
                                                                           _AE.ExistingPioneerSeedsRetailer,
                                                                           _AE.PioneerParivarMember,
                                                                           _AE.BlockMandal,
                                                                           _AE.VillageArea,
                                                                           _AE.PioneerParivarRetailerID,
                                                                           _AE.MaritalStatus,
                                                                           _AE.Terms_Auth,
                                                                           _Anniversary_Date,
                                                                           RetunID

                                                                        );
                            }
                            // Documents are attached only after the procedure has run, because
                            // they need the id in RetunID. Each non-empty DocumentN is a file name
                            // inside RetailerDocumentTemp, as returned by UploadDocuments, and it
                            // is paired with DocTypeN. Convert.ToString turns a database-null
                            // output into an empty string.
                            if (!String.IsNullOrEmpty(_AE.Document1))
                            {
                                SaveDocuments(_AE.Document1, Convert.ToString(RetunID.Value), _AE.DocType1);
                            }
                            if (!String.IsNullOrEmpty(_AE.Document2))
                            {
                                SaveDocuments(_AE.Document2, Convert.ToString(RetunID.Value), _AE.DocType2);
                            }

                            if (!String.IsNullOrEmpty(_AE.Document3))
                            {
                                SaveDocuments(_AE.Document3, Convert.ToString(RetunID.Value), _AE.DocType3);
                            }
                            // Success carries the id the procedure returned, as text.
                            ClientResponse.IsStatus = true;
                            ClientResponse.Response = Convert.ToString(RetunID.Value);
                            ClientResponse.ResponseCode = ResponseCode.Success;
                            ClientResponse.ResponseMessage = "Success";
                        }
                    }
                    else
                    {
                        // The message from the duplicate-check procedure is passed through
                        // unchanged, so the client sees the database's own wording.
                        ClientResponse.IsStatus = false;
                        ClientResponse.Response = null;
                        ClientResponse.ResponseCode = ResponseCode.Failed;
                        ClientResponse.ResponseMessage = ErrorMessage;
                    }
                }
                else
                {
                    // Create path: the mobile number and the email are each validated on their own
                    // before anything is inserted.
                    String ErrorMessage = "";
                    using (RC_MobileEntities DataContext = new RC_MobileEntities())
                    {
                        // The first argument selects what is validated: 1 for the mobile number
                        // and 2 for the email. A Status of 1 on either result blocks creation. The
                        // email check is read second, so when both are flagged its message
                        // replaces the mobile one. If either call returns no row, reading Status
                        // throws, and the outer catch reports Failed.
                        USP_ValidateEmailidMobileNo_Result MobileNoValidate = DataContext.USP_ValidateEmailidMobileNo(1, _AE.Primary_Mobile).SingleOrDefault();
                        USP_ValidateEmailidMobileNo_Result EmailValidate = DataContext.USP_ValidateEmailidMobileNo(2, _AE.Email).SingleOrDefault();
                        if (MobileNoValidate.Status == 1)
                        {
                            ErrorMessage = MobileNoValidate.Message;
                        }
                        if (EmailValidate.Status == 1)
                        {
                            ErrorMessage = EmailValidate.Message;
                        }
                    }
                    // The insert runs only when neither validation set a message.
                    if (ErrorMessage == "")
                    {
                        using (RC_MobileEntities DataContext = new RC_MobileEntities())
                        {
                            // Retailer_id is null on this path, so the procedure receives null in
                            // the same position where the edit path passes the existing id.
                            DataContext.USP_AddEditRetailer(null,
                                       _AE.Retailer_id,//2
                                       _AE.New_To_RC, //3
                                       _AE.Firm_Name, //4
                                       _AE.First_Name, //5
                                       _AE.Last_Name, //6
                                       _AE.Primary_Mobile, //7
                                       _AE.Secondary_Mobile, //8
                                       _AE.Telephone, //9
                                       _AE.Email, //10
                                       _RDOB, //11
                                       _AE.Ret_Gender, //12
                                       _AE.Shop_Address1, //13
                                       _AE.Shop_Address2, //14
                                       _AE.Shop_Address3, //15
                                       _AE.Shop_Address4, //16
                                       _AE.State, //17
                                       _AE.District, //18
                                       _AE.PINCode, //19
                                       _AE.Preferred_Distributor, //20
                                       _AE.Preferred_Distributor2, //21
                                       _AE.Pesticide_Number, //22
                                       _AE.PAN_Number, //23
                                       _AE.Ser_Tax_Number, //24
                                       _AE.VAT_Number, //25
                                       _AE.Annual_Turnover, //26
                                       _AE.Raltevio_Turnover, //27
                                       _ShopOpeningDate, //28
                                       _AE.Counter_Type, //29
                                       _AE.Existing_Company1, //30
                                       _AE.Company1_Annual_Turnover, //31
                                       _AE.Existing_Company2, //32
                                       _AE.Company2_Annual_Turnover, //34
                                       _AE.CreatedBy, //35
                                       _AE.Modifiedby, //36
                                       Convert.ToBoolean(_AE.RecordStatus), //37
                                       _AE.OwnerShipType, //42
                                       _AE.Mode, //43
                                       _AE.TerritoryCode,//44
                                       _Pesticide_Validity, //45
                                       _AE.AadharCard,
                                       _AE.ExistingPioneerSeedsRetailer,
                                       _AE.PioneerParivarMember,
                                       _AE.BlockMandal,
                                       _AE.VillageArea,
                                       _AE.PioneerParivarRetailerID,
                                       _AE.MaritalStatus,
                                       _AE.Terms_Auth,
                                       _Anniversary_Date,
                                       RetunID
                                       );
                        }
                        // Documents are handled exactly as in the edit path, using the id just
                        // produced by the insert.
                        if (!String.IsNullOrEmpty(_AE.Document1))
                        {
                            SaveDocuments(_AE.Document1, Convert.ToString(RetunID.Value), _AE.DocType1);
                        }
                        if (!String.IsNullOrEmpty(_AE.Document2))
                        {
                            SaveDocuments(_AE.Document2, Convert.ToString(RetunID.Value), _AE.DocType2);
                        }
                        if (!String.IsNullOrEmpty(_AE.Document3))
                        {
                            SaveDocuments(_AE.Document3, Convert.ToString(RetunID.Value), _AE.DocType3);
                        }
                        if (RetunID.Value.ToString().Length == 0)
                        {
                            ClientResponse.IsStatus = false;
                            ClientResponse.Response = null;
                            ClientResponse.ResponseCode = ResponseCode.Failed;
                            ClientResponse.ResponseMessage = null;
                        }
                        else
                        {
                            ClientResponse.IsStatus = true;
                            ClientResponse.Response = Convert.ToString(RetunID.Value);
                            ClientResponse.ResponseCode = ResponseCode.Success;
                            ClientResponse.ResponseMessage = "Success";
                        }
                        ClientResponse.IsStatus = true;
                        ClientResponse.Response = Convert.ToString(RetunID.Value);
                        ClientResponse.ResponseCode = ResponseCode.Success;
                        ClientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        // A validation failure skips the insert entirely, so no documents are
                        // copied and no id is returned.
                        ClientResponse.IsStatus = false;
                        ClientResponse.Response = null;
                        ClientResponse.ResponseCode = ResponseCode.Failed;
                        ClientResponse.ResponseMessage = ErrorMessage;
                    }
                }
            }
            catch (Exception ex)
            {
                // The response carries the complete exception text, including the stack trace, as
                // its message.
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Reads one multipart upload from the request stream and writes the file bytes into
        /// RetailerDocumentTemp under a generated name. The response returns only that bare file
        /// name, which is the form SaveDocuments later expects when the client sends it back inside
        /// AddRetailerEntity.
        /// </summary>
        public ClientResponse<string> UploadDocuments(long UserID, Stream stream)
        {
            ClientResponse<string> ClientResponse = new ClientResponse<string>();
            MultipartParser parser = new MultipartParser(stream);
            string filename = string.Empty;
            string exportpath = string.Empty;
            string exportdates = string.Empty;
            string extension = string.Empty;
            try
            {
                if (parser.Success)
                {
                    string FileNames = parser.Filename;
                    string ContentType = parser.ContentType;
                    byte[] data = parser.FileContents;
                    // The extension comes from the client's file name and includes the dot, for
                    // example ".jpg". It is empty when the name has none.
                    extension = Path.GetExtension(FileNames);
                    filename = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
                    exportpath = "/RetailerDocumentTemp/";
                    // The name is the user id's digits followed by month, day, four-digit year,
                    // 12-hour hour, minutes, seconds, milliseconds and the culture's AM/PM
                    // designator. For user 42 uploading "scan.jpg", the result is "42", then that
                    // timestamp, then ".jpg". Two uploads by the same user in the same millisecond
                    // produce the same name.
                    exportdates = Convert.ToString(UserID) + DateTime.Now.ToString("MMddyyyyhhmmssffftt");
                    filename = filename + exportdates + extension;
                    exportpath = exportpath + exportdates + extension;
                    // FileMode.Create makes a new file or truncates an existing one with the same
                    // name. Closing the BinaryWriter also closes the FileStream beneath it.
                    FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter w = new BinaryWriter(fs);
                    w.Write(data);
                    w.Close();
                }
                ClientResponse.IsStatus = true;
                ClientResponse.Response = exportdates + extension;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch
            {
                // On any exception, the message is the enum name and not the exception text,
                // unlike the other methods in this class.
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ResponseCode.Failed.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Loads one retailer from VW_Retailer and copies it field by field into a new
        /// AddRetailerEntity, turning dates into strings. When no row matches, the method still
        /// returns Success, with an entity whose fields hold only their defaults. Callers must
        /// therefore check a field such as Retailer_id to tell whether a retailer was found.
        /// </summary>
        public ClientResponse<AddRetailerEntity> GetRetailerData(string RetailerID)
        {
            ClientResponse<AddRetailerEntity> ClientResponse = new ClientResponse<AddRetailerEntity>();
            AddRetailerEntity _AE = new AddRetailerEntity();
            try
            {
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)DataContext).ObjectContext.CommandTimeout = 1000000;
                    DbSet<VW_Retailer> _Retailer = DataContext.VW_Retailer;

                    // FirstOrDefault takes whichever matching row the database returns first, so
                    // duplicate ids in the view would give an unpredictable choice.
                    VW_Retailer _Details = DataContext.VW_Retailer.FirstOrDefault(q => q.Retailer_id == RetailerID);
                    if (_Details != null)
                    {
                        // Nullable columns are flattened: a null Annual_Turnover becomes 0, and a
                        // null RecordStatus becomes false below. The entity therefore never
                        // carries null for these two fields.
                        _AE.Annual_Turnover = _Details.Annual_Turnover == null ? 0 : _Details.Annual_Turnover.Value;
                        _AE.bp_name_type = _Details.bp_name_type;
                        _AE.Company1_Annual_Turnover = _Details.Company1_Annual_Turnover;
                        _AE.Company2_Annual_Turnover = _Details.Company2_Annual_Turnover;
                        _AE.Counter_Type = _Details.Counter_Type;
                        _AE.CreatedBy = _Details.CreatedBy;
                        // Convert.ToString on a null DateTime? returns an empty string, which
                        // AddUpdateRetailer treats as "no date" when the entity is sent back.
                        _AE.CreatedOn = Convert.ToString(_Details.CreatedOn);
                        _AE.District = _Details.District;
                        _AE.Raltevio_Turnover = _Details.Raltevio_Turnover;
                        _AE.Email = _Details.Email;
                        _AE.Existing_Company1 = _Details.Existing_Company1;
                        _AE.Existing_Company2 = _Details.Existing_Company2;
                        _AE.Firm_Name = _Details.Firm_Name;
                        _AE.First_Name = _Details.First_Name;
                        _AE.Last_Name = _Details.Last_Name;
                        // Modifiedby is converted with Convert.ToString, while CreatedBy is copied
                        // as is.
                        _AE.Modifiedby = Convert.ToString(_Details.Modifiedby);
                        _AE.ModifiedOn = Convert.ToString(_Details.ModifiedOn);
                        _AE.New_To_RC = _Details.New_To_RC;
                        _AE.PAN_Number = _Details.PAN_Number;
                        _AE.Pesticide_Number = _Details.Pesticide_Number;
                        _AE.PINCode = _Details.PINCode;
                        _AE.Preferred_Distributor = _Details.Preferred_Distributor;
                        _AE.Preferred_Distributor2 = _Details.Preferred_Distributor2;
                        _AE.Primary_Mobile = _Details.Primary_Mobile;
                        _AE.RecordStatus = _Details.RecordStatus == null ? false : _Details.RecordStatus.Value;
                        _AE.Ret_Gender = _Details.Ret_Gender;
                        _AE.Retailer_DoB = Convert.ToString(_Details.Retailer_DoB);
                        _AE.Retailer_id = _Details.Retailer_id;
                        _AE.Secondary_Mobile = _Details.Secondary_Mobile;
                        _AE.Ser_Tax_Number = _Details.Ser_Tax_Number;
                        _AE.Shop_Address1 = _Details.Shop_Address1;
                        _AE.Shop_Address2 = _Details.Shop_Address2;
                        _AE.Shop_Address3 = _Details.Shop_Address3;
                        _AE.Shop_Address4 = _Details.Shop_Address4;
                        _AE.Shop_Opening_Date = Convert.ToString(_Details.Shop_Opening_Date);
                        _AE.State = _Details.State;
                        _AE.Telephone = _Details.Telephone;
                        _AE.VAT_Number = _Details.VAT_Number;
                        _AE.PesticideValidity = Convert.ToString(_Details.PesticideValidityDate);
                        // Some view columns have different names from the entity properties:
                        // Marital_Status, Wed_aniversary and AadharNumber fill MaritalStatus,
                        // AnniversaryDate and AadharCard. These are the properties
                        // AddUpdateRetailer passes back to the procedure.
                        _AE.MaritalStatus = _Details.Marital_Status;
                        _AE.AnniversaryDate = Convert.ToString(_Details.Wed_aniversary);
                        _AE.AadharCard = _Details.AadharNumber;
                        _AE.ExistingPioneerSeedsRetailer = _Details.ExistingPioneerSeedsRetailer;
                        _AE.PioneerParivarMember = _Details.PioneerParivarMember;
                        _AE.BlockMandal = _Details.BlockMandal;
                        _AE.VillageArea = _Details.VillageArea;
                        _AE.PioneerParivarRetailerID = _Details.PioneerParivarRetailerID;
                    }
                }
                // The same success response is returned whether or not a row was found.
                ClientResponse.IsStatus = true;
                ClientResponse.Response = _AE;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Builds four lookup lists for the client. Competitor names come from a stored procedure,
        /// and the other three lists come from VW_RC_App_Field_Values filtered by Field_Name. The
        /// lists are created before the query runs, so a category with no rows arrives as an empty
        /// list and not as null.
        /// </summary>
        public ClientResponse<DropDownEntity> GetDropDownList()
        {
            ClientResponse<DropDownEntity> ClientResponse = new ClientResponse<DropDownEntity>();
            DropDownEntity _AE = new DropDownEntity();
            _AE.CompanyList = new List<DropDownEntityList>();
            _AE.OwnershipTypeList = new List<DropDownEntityList>();
            _AE.CounterTypeList = new List<DropDownEntityList>();
            _AE.RetailerCategoryList = new List<DropDownEntityList>();
            try
            {
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    // The procedure result is an ObjectResult, which can be enumerated only once.
                    // It is materialised with ToList before the projection.
                    ObjectResult<USP_GetCompanyDetails_Result> CompanyDetail = DataContext.USP_GetCompanyDetails();

                    // Only the Competitor column is kept, as the Value of each entry.
                    _AE.CompanyList.AddRange(CompanyDetail.ToList().Select(c => new DropDownEntityList { Value = c.Competitor }).ToList());
                    // AsNoTracking suits read-only data here. Each Where below builds its own
                    // query on this shared base, so the three lists cost three separate database
                    // round trips.
                    DbQuery<VW_RC_App_Field_Values> _VW_RC_App_Field_Values = DataContext.VW_RC_App_Field_Values.AsNoTracking();
                    // The filter strings must match the stored Field_Name values exactly, spaces
                    // included. Whether letter case matters depends on the database collation.
                    IQueryable<VW_RC_App_Field_Values> OwnershipType = _VW_RC_App_Field_Values.Where(q => q.Field_Name == "BP_NAME_TYPE");
                    _AE.OwnershipTypeList.AddRange(OwnershipType.Select(o => new DropDownEntityList { Value = o.Field_Value }).ToList());

                    IQueryable<VW_RC_App_Field_Values> CounterType = _VW_RC_App_Field_Values.Where(q => q.Field_Name == "COUNTER TYPE");
                    _AE.CounterTypeList.AddRange(CounterType.Select(o => new DropDownEntityList { Value = o.Field_Value }).ToList());

                    IQueryable<VW_RC_App_Field_Values> RetailerCategory = _VW_RC_App_Field_Values.Where(q => q.Field_Name == "RETAILER CATEGORY");
                    _AE.RetailerCategoryList.AddRange(RetailerCategory.Select(o => new DropDownEntityList { Value = o.Field_Value }).ToList());
                }
                ClientResponse.IsStatus = true;
                ClientResponse.Response = _AE;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Performs a narrower edit through USP_EditRetailer: only name, primary mobile, email,
        /// address, state, district, PIN code and modifier are sent. There are no duplicate checks,
        /// no profile check and no document handling, unlike the edit path of AddUpdateRetailer.
        /// The response returns the procedure's output value as text.
        /// </summary>
        public ClientResponse<String> UpdateRetailer(AddRetailerEntity _AE)
        {
            ClientResponse<String> ClientResponse = new ClientResponse<string>();
            try
            {
                ObjectParameter RetunID = new ObjectParameter("RetunID", 0);
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    DataContext.USP_EditRetailer(_AE.Retailer_id,
                                                            _AE.First_Name,
                                                            _AE.Last_Name,
                                                            _AE.Primary_Mobile,
                                                            _AE.Email,
                                                            _AE.Shop_Address1,
                                                            _AE.Shop_Address2,
                                                            _AE.Shop_Address3,
                                                            _AE.Shop_Address4,
                                                            _AE.State,
                                                            _AE.District,
                                                            _AE.PINCode,
                                                            _AE.Modifiedby,
                                                            RetunID);
                }
                ClientResponse.IsStatus = true;
                ClientResponse.Response = Convert.ToString(RetunID.Value);
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Reports whether any retailer in VW_Retailer already uses this primary mobile number. The
        /// answer travels only in the Response text, and both outcomes return IsStatus true. A
        /// caller must compare against the two fixed messages to tell them apart.
        /// </summary>
        public ClientResponse<String> IsRetailerMobileExist(String MobileNo)
        {
            ClientResponse<String> ClientResponse = new ClientResponse<string>();
            String Response = "Mobile No does not exist.";
            try
            {
                ObjectParameter RetunID = new ObjectParameter("RetunID", 0);
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    // The comparison is exact, so the same number written with a prefix or spaces
                    // does not count as a match.
                    IQueryable<VW_Retailer> _Retailer = DataContext.VW_Retailer.Where(q => q.Primary_Mobile == MobileNo);
                    // Count runs as a database COUNT, and any count above zero is treated as a
                    // match.
                    if (_Retailer.Count() > 0)
                    {
                        Response = "Mobile Number already exist.";
                    }
                }
                ClientResponse.IsStatus = true;
                ClientResponse.Response = Response;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        public ClientResponse<String> IsPesticideNumberExist(String pesticideNumber)
        {
            ClientResponse<String> ClientResponse = new ClientResponse<string>();
            String Response = "Pesticide Number does not exist.";
            try
            {
                ClientResponse.IsStatus = true;
                ClientResponse.Response = Response;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Fills a PinCodeEntity for a PIN code, but only within the state recorded for the calling
        /// user in VW_Login_Master. A PIN code outside that state gives Success with an empty
        /// entity, just as an unknown PIN code does.
        /// </summary>
        public ClientResponse<PinCodeEntity> GetPincodeData(Int64 pincode, Int64 User_ID)
        {
            ClientResponse<PinCodeEntity> ClientResponse = new ClientResponse<PinCodeEntity>();
            PinCodeEntity _AE = new PinCodeEntity();
            try
            {
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    // The user row supplies emp_state, which restricts the PIN code search below.
                    var _UserObj = DataContext.VW_Login_Master.FirstOrDefault(q => q.user_id == User_ID);

                    // When several areas share the PIN code within the state, only the first row
                    // returned is used.
                    VW_Pincode_Master _Details = DataContext.VW_Pincode_Master.FirstOrDefault(q => q.Pincode == pincode && q.State == _UserObj.emp_state);
                    if (_Details != null)
                    {
                        _AE.Area = _Details.Area;
                        _AE.District = _Details.District;
                        _AE.Mandal = _Details.Mandal;
                        _AE.Pincode = _Details.Pincode;
                        _AE.State = _Details.State;
                    }
                }
                ClientResponse.IsStatus = true;
                ClientResponse.Response = _AE;
                ClientResponse.ResponseCode = ResponseCode.Success;
                ClientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                ClientResponse.IsStatus = false;
                ClientResponse.ResponseCode = ResponseCode.Failed;
                ClientResponse.ResponseMessage = ex.ToString();
                ClientResponse.Response = null;
            }
            return ClientResponse;
        }

        /// <summary>
        /// Copies one uploaded file from RetailerDocumentTemp into RetailerDocuments and records
        /// its web-relative path with channel "MOBILE APP" against the retailer. Document is the
        /// bare name that UploadDocuments returned. A rejected name or a missing file returns
        /// silently, so AddUpdateRetailer still reports Success without that document.
        /// </summary>
        private void SaveDocuments(string Document, string RetailerID, string DocType)
        {
            string tempFolder = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/"); // MapPath needs an HttpContext, which Mono gives no WCF operation
            string documentFolder = System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, "RetailerDocuments/");
            // GetFullPath resolves ".." and similar segments, so the containment test below sees
            // where the name really points. For example, a name like "..\x" resolves to a path
            // outside the folder and is rejected before any file is touched.
            string sourcePath = System.IO.Path.GetFullPath(tempFolder + Document);
            string targetPath = System.IO.Path.GetFullPath(documentFolder + Document);
            // The database stores this web-relative form, not the physical path.
            string _Document = "/RetailerDocuments/" + Document;
            // Both the source and the target must stay inside their own folders, and the test must
            // run on the resolved paths.
            if (!IsInsideFolder(sourcePath, tempFolder) || !IsInsideFolder(targetPath, documentFolder))
            {
                return;
            }
            // A name with no file in the temporary folder is skipped, so neither the copy nor the
            // database record happens.
            if (System.IO.File.Exists(sourcePath))
            {
                // Without the overwrite flag, File.Copy throws if RetailerDocuments already holds
                // a file with that name. The exception reaches AddUpdateRetailer's catch after the
                // retailer row has been written. The temporary copy is left in place and is
                // removed later by the cleanup method.
                File.Copy(sourcePath, targetPath);
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    DataContext.USP_SaveDoc(RetailerID, "MOBILE APP", _Document, "", DocType);
                }
            }
        }

        /// <summary>
        /// Tests whether a resolved path lies under a base folder. The base is normalised and given
        /// a trailing separator so that a sibling folder sharing the same prefix does not match.
        /// For example, with a base of ".../RetailerDocuments", the path
        /// ".../RetailerDocumentsOld/a.pdf" fails because the root becomes ".../RetailerDocuments"
        /// plus a separator. The comparison ignores letter case.
        /// </summary>
        private static bool IsInsideFolder(string fullPath, string baseFolder)
        {
            string root = System.IO.Path.GetFullPath(baseFolder);
            if (!root.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                root += System.IO.Path.DirectorySeparatorChar;
            }
            return fullPath.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private void SaveImage(string RetailerID, string Channel, string DocType, Stream stream)
        {
            try
            {
                MultipartParser parser = new MultipartParser(stream);
                string filename = string.Empty;
                string exportpath = string.Empty;
                if (parser.Success)
                {
                    string FileNames = parser.Filename;
                    string ContentType = parser.ContentType;
                    byte[] data = parser.FileContents;
                    string extension = Path.GetExtension(FileNames);
                    filename = System.Web.Hosting.HostingEnvironment.MapPath("~/RetailerDocuments/");
                    exportpath = "/RetailerDocuments/";
                    int i = Directory.GetFiles(filename).Length + 1;
                    filename = filename + i.ToString() + extension;
                    exportpath = exportpath + i.ToString() + extension;
                    FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.ReadWrite);
                    BinaryWriter w = new BinaryWriter(fs);
                    w.Write(data);
                    w.Close();
                }
                using (RC_MobileEntities DataContext = new RC_MobileEntities())
                {
                    DataContext.USP_SaveDoc(RetailerID, Channel, exportpath, "", DocType);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Deletes top-level files in RetailerDocumentTemp whose creation time is earlier than now
        /// plus the configured number of days. This age limit caps how long a client may wait
        /// between UploadDocuments and the AddUpdateRetailer call that uses the name. The method
        /// has no try/catch, so file-system errors reach the caller.
        /// </summary>
        public void deletefilesFromTempRetailerDocument()
        {
            string FolderName;
            FolderName = System.IO.Path.GetFullPath(System.IO.Path.Combine(System.Web.Hosting.HostingEnvironment.ApplicationPhysicalPath, "RetailerDocumentTemp/")); // MapPath needs an HttpContext, which Mono gives no WCF operation
            // Directory.GetFiles here lists only the folder's top level, so files inside
            // subfolders are never examined.
            string[] filePaths = Directory.GetFiles(FolderName);
            // The cutoff only reaches into the past when the setting is negative. For example, -2
            // makes the cutoff now minus two days, so only older files go. A missing setting reads
            // as null, which Convert.ToInt32 turns into 0, making the cutoff now, so every
            // existing file is deleted. A positive value puts the cutoff in the future, which also
            // deletes every file.
            int RetailerDocumentTempDelete = Convert.ToInt32(ConfigurationManager.AppSettings["RetailerDocumentTempDelete"]);
            foreach (string filePath in filePaths)
            {
                // Creation time is the file-system timestamp of the copy written by
                // UploadDocuments, read in local time, which matches DateTime.Now.
                FileInfo fi = new FileInfo(filePath);
                if (fi.CreationTime < DateTime.Now.AddDays(RetailerDocumentTempDelete)) //subtract number of days when returns -days
                    fi.Delete();
            }
        }
    }
}
