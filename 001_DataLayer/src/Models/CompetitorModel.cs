/*
 * Reads and writes competitor sales data, opening one Entity Framework context per call and
 * wrapping every outcome in a ClientResponse whose IsStatus, ResponseCode and ResponseMessage
 * report success or a caught exception. GetCompetitorData lists products from a view, sorted by
 * name. AddCompetitorData runs an insert or update stored procedure for each incoming record and
 * pairs the caller's AppKey with the id the procedure returns. GetCompetitorDataList loads sales
 * details for a retailer and context and splits them into two lists by company name. The methods
 * share no state, so they can be called in any order.
 */
#region Namespace
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

#endregion

namespace DataLayer.Models
{
    public class CompetitorModel
    {
        /// <summary>
        /// Returns every product row whose id is not null, projected to ProductEntity with the id
        /// turned into a string and ordered by name. On any exception the response carries the full
        /// exception text and a null list.
        /// </summary>
        public ClientResponse<List<ProductEntity>> GetCompetitorData()
        {
            ClientResponse<List<ProductEntity>> response = new ClientResponse<List<ProductEntity>>();
            List<ProductEntity> _ProductEntityList = new List<ProductEntity>();
            try
            {
                using (RC_MobileEntities _dbContext = new RC_MobileEntities())
                {
                    // AsNoTracking skips change tracking because the rows are only read, and the
                    // null filter is applied in the database query.
                    var result = _dbContext.VW_Product.AsNoTracking().Where(x => x.prod_id != null);
                    // AsEnumerable switches to in-memory LINQ, so prod_id.ToString() runs in .NET
                    // instead of having to be translated to SQL.
                    _ProductEntityList.AddRange(result.AsEnumerable().Select(v => new ProductEntity
                    {
                        Prod_company = v.Prod_company,
                        prod_id = v.prod_id.ToString(),
                        prod_name = v.prod_name,
                        prod_status = v.prod_status,
                        UOM = v.UOM,
                    }).ToList());
                    // Sorting happens after the rows are loaded, using the default string comparer
                    // on prod_name.
                    _ProductEntityList = _ProductEntityList.OrderBy(q => q.prod_name).ToList();
                }
                response.IsStatus = true;
                response.Response = _ProductEntityList;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.CatchBlock;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// For each record, Mode "M" calls the update procedure with AutoID, Brand_Rev and
        /// ModifiedBy, and any other mode, including null, calls the insert procedure. The id the
        /// procedure writes back is copied to ServerKey next to the record's AppKey, so the result
        /// has one entry per input, in input order. An empty input list gives a successful empty
        /// response.
        /// </summary>
        public ClientResponse<List<CompetitorAddEntity>> AddCompetitorData(List<CompetitorEntity> _CEList)
        {
            ClientResponse<List<CompetitorAddEntity>> response = new ClientResponse<List<CompetitorAddEntity>>();
            List<CompetitorAddEntity> _CompetitorAddEntityList = new List<CompetitorAddEntity>();
            try
            {

                // These output parameters are filled by the procedures. The same two objects serve
                // every record, so each iteration reads the value right after its own call, before
                // the next call overwrites it.
                System.Data.Entity.Core.Objects.ObjectParameter _SalesId = new System.Data.Entity.Core.Objects.ObjectParameter("AutoID", 0);
                System.Data.Entity.Core.Objects.ObjectParameter _ReturnId = new System.Data.Entity.Core.Objects.ObjectParameter("ReturnID", 0);
                string _finalAutoID = string.Empty;
                using (RC_MobileEntities _dbContext = new RC_MobileEntities())
                {

                    foreach (var item in _CEList)
                    {
                        CompetitorAddEntity _CAE = new CompetitorAddEntity();
                        _CAE.AppKey = item.AppKey;
                        if (item.Mode == "M")
                        {
                            _dbContext.USP_UpdateCompetitorSales(item.AutoID, item.Brand_Rev, item.ModifiedBy, _ReturnId);
                            // ReturnID is read only on the update path and AutoID only on the
                            // insert path, so ServerKey always comes from the procedure that just
                            // ran.
                            _finalAutoID = _ReturnId.Value.ToString();
                        }
                        else
                        {
                            _dbContext.USP_InsertCompetitorSales(item.RetailerId, item.CID, item.Brand_Id, item.Brand_Rev, item.Context, item.Channel, item.CreatedBy, _SalesId);
                            _finalAutoID = _SalesId.Value.ToString();
                        }

                        _CAE.ServerKey = _finalAutoID;
                        _CompetitorAddEntityList.Add(_CAE);
                    }

                    response.IsStatus = true;
                    response.Response = _CompetitorAddEntityList;
                    response.ResponseCode = ResponseCode.Success;
                    response.ResponseMessage = "Success";

                }
            }
            catch
            {
                // The exception is not kept: the message is only the CatchBlock code's name, and
                // the partial list built so far is replaced by null.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.CatchBlock;
                response.ResponseMessage = ResponseCode.CatchBlock.ToString();
                response.Response = null;
            }


            return response;
        }

        /// <summary>
        /// Calls the details procedure for one retailer and context, maps each row to
        /// CompetitorEntity, and puts each row into RaltevioShare or OtherShare by company name.
        /// Both lists are created before the try, so a successful call with no rows returns two
        /// empty lists rather than nulls.
        /// </summary>
        public ClientResponse<CompetitorListEntity> GetCompetitorDataList(string RetailerId, string Context)
        {
            ClientResponse<CompetitorListEntity> response = new ClientResponse<CompetitorListEntity>();

            CompetitorListEntity _CompetitorListEntity = new CompetitorListEntity();
            _CompetitorListEntity.RaltevioShare = new List<CompetitorEntity>();
            _CompetitorListEntity.OtherShare = new List<CompetitorEntity>();
            try
            {
                using (RC_MobileEntities _dbContext = new RC_MobileEntities())
                {
                    var result = _dbContext.USP_GetCompetitorSalesDetails(RetailerId, Context);
                    List<CompetitorEntity> _CETempList = new List<CompetitorEntity>();
                    _CETempList.AddRange(result.AsEnumerable().Select(v => new CompetitorEntity
                    {
                        AutoID = v.AutoID,
                        Brand_Id = v.Brand_Id,
                        Brand_Rev = v.Brand_Rev,
                        Channel = v.Channel,
                        CID = v.CID,
                        Context = v.Context,
                        CreatedBy = v.CreatedBy,
                        ProductName = v.prod_name,
                        RetailerId = v.RetailerId,
                        CompanyName = v.Prod_company
                    }).ToList());

                    foreach (var item in _CETempList)
                    {
                        // The stored company name is uppercased before it is compared with an
                        // uppercase literal, so letter case is ignored. Every other name,
                        // including one spelled differently, goes to OtherShare.
                        if (item.CompanyName.ToUpper() == "RALTEVIO")
                        {
                            _CompetitorListEntity.RaltevioShare.Add(item);
                        }
                        else
                        {
                            _CompetitorListEntity.OtherShare.Add(item);
                        }
                    }
                }
                response.IsStatus = true;
                response.Response = _CompetitorListEntity;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                // On failure both lists are dropped and the caller gets the exception text with a
                // null response.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.CatchBlock;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }

            return response;
        }
    }
}
