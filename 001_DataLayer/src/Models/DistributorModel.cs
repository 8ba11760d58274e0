/*
 * Reads distributor records through stored procedures on an RC_MobileEntities context, maps each
 * row into a DistributorEntity or DistributorList, and saves uploaded distributor profile images
 * on disk. Each read method opens its own context and raises its command timeout. It materializes
 * the results before the context is disposed and wraps the outcome in a ClientResponse; on failure
 * that response carries the exception text. The three DistributorEntity readers share one field
 * mapping, and each row triggers an extra lookup of its profile image URL in VW_bp_collaterals.
 * The upload method writes the file first, then records its relative URL through another stored
 * procedure.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Hosting;

namespace DataLayer.Models
{
    /// <summary>
    /// Model to play with the Distributors.
    /// </summary>
    public class DistributorModel
    {
        /// <summary>
        /// Method to get List of Distributor
        /// </summary>
        /// <returns></returns>
        public ClientResponse<List<DistributorEntity>> GetDistributorList(string User_Id, int _PageIndex)
        {
            // Returns one page of the user's distributors sorted by name. The response object is
            // created up front so that both the success path and the catch block fill the same
            // instance.
            ClientResponse<List<DistributorEntity>> _response = new ClientResponse<List<DistributorEntity>>();
            List<DistributorEntity> _lstDistributor = new List<DistributorEntity>();
            int _PageSize;

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 1000000;
                    // Page size is fixed at 10 and _PageIndex counts from zero: index 0 skips 0
                    // rows and takes rows 1 to 10, and index 2 skips 20 and takes rows 21 to 30. A
                    // page past the end gives an empty list with a Success response.
                    _PageSize = 10;
                    // The stored procedure result is an enumerable, so the full row set comes back
                    // from the database, and OrderBy, Skip and Take then run in memory through
                    // LINQ to Objects.
                    var _Distributorlist1 = _entity.spGetDistributorList_SIO_New(User_Id).OrderBy(q => q.bp_name).Skip(_PageIndex * _PageSize).Take(_PageSize);
                    if (_Distributorlist1 != null)
                    {
                        // ToList must run inside the using block because each row's ImageUrl is a
                        // separate query on _entity, and that query cannot run once the context is
                        // disposed. A distributor with no DistributorProfile collateral gets an
                        // empty string rather than null. TerritoryCode is not copied here, unlike
                        // in the other two readers.
                        _lstDistributor.AddRange(_Distributorlist1.AsEnumerable().Select(q => new DistributorEntity()
                        {
                            Address1 = q.bp_add1,
                            Address2 = q.bp_add2,
                            bp_pareto_flag = q.bp_pareto_flag,
                            Distributor_id = q.bp_id,
                            MobileNO = q.bp_rmn,
                            Name = q.bp_name,
                            NameType = q.bp_name_type,
                            OwnerName = q.bp_owner_name,
                            Phone2 = q.bp_phone2,
                            State = q.bp_state,
                            Status = q.bp_status,
                            ImageUrl = _entity.VW_bp_collaterals.Where(i => i.bp_id == q.bp_id && i.coll_type == "DistributorProfile").Select(i => i.coll_url).FirstOrDefault() ?? "",
                            VarifiedTill = q.verified_till,
                            ValidationID = q.Validation_ID
                        }).ToList());
                    }
                }

                _response.IsStatus = true;
                _response.Response = _lstDistributor;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                // Any exception, a command timeout included, sets NotSuccess, clears the list to
                // null and puts the full exception text, stack trace included, into
                // ResponseMessage.
                _response.IsStatus = false;
                _response.ResponseCode = ResponseCode.NotSuccess;
                _response.ResponseMessage = ex.ToString();
                _response.Response = null;
            }

            return _response;
        }

        /// <summary>
        /// Uses the same mapping as GetDistributorList but without paging, so it returns every
        /// distributor of the user ordered by name, and it also copies TerritoryCode.
        /// </summary>
        public ClientResponse<List<DistributorEntity>> GetDistributor(string User_Id)
        {

            ClientResponse<List<DistributorEntity>> _response = new ClientResponse<List<DistributorEntity>>();
            List<DistributorEntity> _lstDistributor = new List<DistributorEntity>();
            IOrderedEnumerable<spGetDistributorList_SIO_New_Result> _distributor;

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 1000000;
                    // The ordering runs in memory on the procedure's result, and the query is only
                    // enumerated when AsEnumerable and ToList run below.
                    _distributor = _entity.spGetDistributorList_SIO_New(User_Id).OrderBy(q => q.bp_name);
                    if (_distributor != null)
                    {
                        _lstDistributor.AddRange(_distributor.AsEnumerable().Select(q => new DistributorEntity()
                        {
                            Address1 = q.bp_add1,
                            Address2 = q.bp_add2,
                            bp_pareto_flag = q.bp_pareto_flag,
                            Distributor_id = q.bp_id,
                            MobileNO = q.bp_rmn,
                            Name = q.bp_name,
                            NameType = q.bp_name_type,
                            OwnerName = q.bp_owner_name,
                            Phone2 = q.bp_phone2,
                            State = q.bp_state,
                            Status = q.bp_status,
                            ImageUrl = _entity.VW_bp_collaterals.Where(i => i.bp_id == q.bp_id && i.coll_type == "DistributorProfile").Select(i => i.coll_url).FirstOrDefault() ?? "",
                            VarifiedTill = q.verified_till,
                            ValidationID = q.Validation_ID,
                            TerritoryCode = q.TerritoryCode
                        }).ToList());
                    }
                }

                _response.IsStatus = true;
                _response.Response = _lstDistributor;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _response.IsStatus = false;
                _response.ResponseCode = ResponseCode.NotSuccess;
                _response.ResponseMessage = ex.ToString();
                _response.Response = null;
            }

            return _response;
        }

        /// <summary>
        /// Parses a multipart request body for one file, checks that its extension maps to an image
        /// MIME type, saves it under the DistributorProfile folder with a random name and stores
        /// the relative URL for the distributor. When the parser reports failure, the response is
        /// returned without any of its fields being assigned here.
        /// </summary>
        public ClientResponse<string> UploadDistributorImage(string DistributorID, string Channel, Stream stream, string ModifiedBy)
        {
            ClientResponse<string> _response = new ClientResponse<string>();
            MultipartParser parser = new MultipartParser(stream);
            if (parser.Success)
            {
                var filename = parser.Filename;
                var fileext = parser.ContentType;
                var data = parser.FileContents;
                // Save the image to the server and remember the image path.
                string extension = Path.GetExtension(filename);
                // The check goes by the filename's extension only, not by parser.ContentType or
                // the bytes: ".png" maps to image/png and passes, while ".pdf" maps to
                // application/pdf and is rejected. A filename with no extension skips the check
                // and is saved without one.
                if (!string.IsNullOrEmpty(extension) && !MimeMapping.GetMimeMapping(extension).StartsWith("image/", StringComparison.OrdinalIgnoreCase))
                {
                    _response.IsStatus = false;
                    _response.ResponseCode = ResponseCode.NotSuccess;
                    _response.ResponseMessage = "Unsupported file type";
                    _response.Response = null;
                    return _response;
                }
                // MapPath turns the application-relative folder into a physical path, while
                // retValue keeps the matching URL-style path that is both returned and stored.
                string path = HostingEnvironment.MapPath("~/DistributorProfile/");
                string retValue = "/DistributorProfile/";

                // The GUID in "N" format (32 hex digits, no hyphens) gives each upload a fresh
                // name. Only the extension of the client's filename is kept, so repeated uploads
                // for the same distributor do not overwrite one another.
                string _fileName = Guid.NewGuid().ToString("N");
                path = path + _fileName + extension;
                retValue = retValue + _fileName + extension;

                // FileMode.Create replaces any file with the same name. Closing the writer also
                // closes stream1, so the bytes are flushed before the database row points at them.
                FileStream stream1 = new FileStream(path, FileMode.Create, FileAccess.ReadWrite);
                BinaryWriter writer = new BinaryWriter(stream1);
                writer.Write(data);
                writer.Close();

                // The file is already on disk when this procedure runs. Exceptions from the file
                // write or from this call are not caught in this method and pass up to the caller.
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    _entity.USP_SaveDistributorImage(DistributorID, Channel, retValue, ModifiedBy);
                }


                _response.IsStatus = true;
                _response.Response = retValue;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            return _response;
        }

        public ClientResponse<List<DistributorEntity>> GetDistributorListSearch(string User_Id, string searchFilter)
        {

            // Filters the user's distributors by searchFilter inside spGetDistributorListNew. No
            // ordering or paging is applied here, so rows keep the order the procedure returns.
            ClientResponse<List<DistributorEntity>> _response = new ClientResponse<List<DistributorEntity>>();
            List<DistributorEntity> _lstDistributor = new List<DistributorEntity>();
            ObjectResult<spGetDistributorListNew_Result> _distributor;
          
            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 1000000;
                    _distributor = _entity.spGetDistributorListNew(User_Id, searchFilter);
                    if (_distributor != null)
                    {
                        _lstDistributor.AddRange(_distributor.AsEnumerable().Select(q => new DistributorEntity()
                        {
                            Address1 = q.bp_add1,
                            Address2 = q.bp_add2,
                            bp_pareto_flag = q.bp_pareto_flag,
                            Distributor_id = q.bp_id,
                            MobileNO = q.bp_rmn,
                            Name = q.bp_name,
                            NameType = q.bp_name_type,
                            OwnerName = q.bp_owner_name,
                            Phone2 = q.bp_phone2,
                            State = q.bp_state,
                            Status = q.bp_status,
                            ImageUrl = _entity.VW_bp_collaterals.Where(i => i.bp_id == q.bp_id && i.coll_type == "DistributorProfile").Select(i => i.coll_url).FirstOrDefault() ?? "",
                            VarifiedTill = q.verified_till,
                            ValidationID = q.Validation_ID,
                            TerritoryCode = q.TerritoryCode
                        }).ToList());
                    }
                }

                _response.IsStatus = true;
                _response.Response = _lstDistributor;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _response.IsStatus = false;
                _response.ResponseCode = ResponseCode.NotSuccess;
                _response.ResponseMessage = ex.ToString();
                _response.Response = null;
            }

            return _response;
        }

        public ClientResponse<List<DistributorList>> GetDistributorListByPincode(string pincode)
        {

            ClientResponse<List<DistributorList>> _response = new ClientResponse<List<DistributorList>>();
            List<DistributorList> _lstDistributor = new List<DistributorList>();
            ObjectResult<USP_GetDistributorList_Result> _distributor;

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)_entity).ObjectContext.CommandTimeout = 1000000;
                    // Each row is reduced to a code and name pair, with no image lookup. If the
                    // procedure returns no rows, the result is an empty list with a Success
                    // response.
                    _distributor = _entity.USP_GetDistributorList(pincode);
                    _lstDistributor.AddRange(_distributor.AsEnumerable().Select(q => new DistributorList()
                    {
                        Code = q.dis_code,
                        Name = q.dis_name
                    }).ToList());
                }

                _response.IsStatus = true;
                _response.Response = _lstDistributor;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _response.IsStatus = false;
                _response.ResponseCode = ResponseCode.NotSuccess;
                _response.ResponseMessage = ex.ToString();
                _response.Response = null;
            }

            return _response;
        }
    }
}
