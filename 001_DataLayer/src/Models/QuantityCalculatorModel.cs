/*
 * Builds the data for a quantity calculator: one retailer's redeemable point balance plus the
 * whole gift catalogue, returned together in one ClientResponse. Both parts are read from views on
 * a single RC_MobileEntities context that is opened and disposed within the call. The catalogue
 * query has no retailer filter, so every caller gets the same product list. Any exception becomes
 * a Failure response that holds the exception text and a null Response.
 */
using DataLayer;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DataLayer.Models
{
    public class QuantityCalculatorModel
    {
        public ClientResponse<QuantityCalculatorEntity> GetQuantityCalculatorDetails(string RetailerID)
        {
            ClientResponse<QuantityCalculatorEntity> _clientResponse = new ClientResponse<QuantityCalculatorEntity>();
            QuantityCalculatorEntity _QuantityCalculatorEntity = new QuantityCalculatorEntity();
            // ProductList starts empty so it is never null on the entity. The filled list replaces
            // it further down.
            _QuantityCalculatorEntity.ProductList = new List<QuantityCalculatorProductEnity>();
            List<QuantityCalculatorProductEnity> ProductEnitityList = new List<QuantityCalculatorProductEnity>();
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    _QuantityCalculatorEntity.Retailer_Id = RetailerID;
                    // A retailer with no VW_Points row gets 0. Otherwise the first row's
                    // pts_balance is used, and if that balance is null, .Value throws into the
                    // catch.
                    _QuantityCalculatorEntity.Redeemable_Points = _RCEntities.VW_Points.Where(q => q.bp_id == RetailerID).Count() == 0 ? 0 : _RCEntities.VW_Points.Where(q => q.bp_id == RetailerID).FirstOrDefault().pts_balance.Value;
                    var Model = _RCEntities.VW_Payback_Catalogue;
                    // ToList runs the catalogue query while the context is still open. Each view
                    // row maps to one product, for example Gift_Points_Value to PointValue.
                    ProductEnitityList.AddRange(Model.Select(p => new QuantityCalculatorProductEnity
                    {
                        PointValue = p.Gift_Points_Value,
                        ProductCategory = p.Gift_Category,
                        ProductCode = p.Gift_code,
                        ProductName = p.Gift_Name

                    }).ToList());
                    _QuantityCalculatorEntity.ProductList = ProductEnitityList;
                }
                _clientResponse.IsStatus = true;
                _clientResponse.Response = _QuantityCalculatorEntity;
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.IsStatus = false;
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.ToString();
                _clientResponse.Response = null;
            }
            return _clientResponse;
        }
    }
}
