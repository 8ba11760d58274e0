/*
 * Works out how many units of each product a retailer would have to buy this year to close the gap
 * between the retailer's points balance and a catalogue gift's point value. It reads the
 * retailer's state, the gift's points and the balance. It then sums last year's sales per product
 * and weights each product by the base sales points it earned last year. The missing points are
 * shared out by those weights and turned into quantities using this year's points per unit. A
 * missing retailer or gift row throws and is returned as an Exception response.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Models
{
    public class CalculatedQuantityModel
    {
        public ClientResponse<CalculatedQuantityEntity> GetCalculatedQuantityDetails(string RetailerID, string ProductCode)
        {
            ClientResponse<CalculatedQuantityEntity> response = new ClientResponse<CalculatedQuantityEntity>();
            CalculatedQuantityEntity res = new CalculatedQuantityEntity();

            res.ProductList = new List<CalculatedQuantityProductEntity>();
            List<CalculatedQuantityProductDetailEntity> productDetailList = new List<CalculatedQuantityProductDetailEntity>();

            // Integer years filter sale lines, while string years filter the points master, whose
            // pt_year is compared as text. Both come from the server's local clock.
            int CurrentYearint = Convert.ToInt32(DateTime.Now.Year);
            int LastYearint = Convert.ToInt32(DateTime.Now.Year) - 1;
            string CurrentYearstring = Convert.ToString(Convert.ToInt32(DateTime.Now.Year));
            string LastYearString = Convert.ToString(Convert.ToInt32(DateTime.Now.Year) - 1);

            try
            {
                using (RC_MobileEntities dc = new RC_MobileEntities())
                {
                    dc.Database.CommandTimeout = 10000;

                    // FirstOrDefault followed by member access throws when no row matches, which
                    // sends control to the catch block.
                    var RetailerState = dc.VW_BP_RET.FirstOrDefault(q => q.bp_id == RetailerID).bp_state;
                    var PointsRequiredString = dc.VW_Payback_Catalogue.FirstOrDefault(q => q.Gift_code == ProductCode).Gift_Points_Value;
                    // A retailer with no points row counts as a zero balance; otherwise the first
                    // row's pts_balance is used.
                    var RedeemedPoints = dc.VW_Points.Where(q => q.bp_id == RetailerID).Count() == 0 ? 0 : dc.VW_Points.FirstOrDefault(q => q.bp_id == RetailerID).pts_balance.Value;

                    // The gap is the gift points minus the balance, for example 500 - 200 = "300".
                    // It is stored as a string and parsed back to a double further down, and it
                    // goes negative when the balance exceeds the gift value.
                    res.RequierdFurtherMore = Convert.ToString(Convert.ToDecimal(PointsRequiredString) - RedeemedPoints);
                    res.ProductCode = ProductCode;
                    res.RetailerID = RetailerID;

                    // Pairs this retailer's sale lines from last year with their products. The
                    // query runs only when AsEnumerable is enumerated on the next statement.
                    var _ProductListLastYear = (from sd in dc.VW_Sales_Detail.AsNoTracking()
                                                join p in dc.VW_Product.AsNoTracking() on sd.prod_id equals p.prod_id
                                                select new { saleDetail = sd, product = p }).Where(q => q.saleDetail.bp_id == RetailerID && q.saleDetail.sd_year == LastYearint);

                    // Groups in memory by product name and id and sums last year's quantity for
                    // each product.
                    productDetailList = _ProductListLastYear.AsEnumerable().GroupBy(q => new { q.product.prod_name, q.product.prod_id }).Select(p => new CalculatedQuantityProductDetailEntity { ProductID = p.Key.prod_id, ProductName = p.Key.prod_name, QuantityLastYear = Convert.ToDecimal(p.Sum(q => q.saleDetail.sd_Qty) == null ? 0 : p.Sum(q => q.saleDetail.sd_Qty.Value)) }).ToList();

                    // Base sales point rates for the retailer's state, limited to the current and
                    // previous year, then split into one query per year.
                    var _pointMaster = (from q in dc.VW_Points_Master.AsNoTracking() where q.bp_state == RetailerState && q.pt_type == "BASE" && q.sd_type == "SALES" && (q.pt_year == CurrentYearstring || q.pt_year == LastYearString) select q);

                    IQueryable<VW_Points_Master> _pointMasterCurrentYear = _pointMaster.Where(q => q.pt_year == CurrentYearstring);
                    IQueryable<VW_Points_Master> _pointMasterLastYear = _pointMaster.Where(q => q.pt_year == LastYearString);

                    //for assigning points to each SKUs based on previous year quantity and catalogue data
                    productDetailList.ForEach(q => { q.PointsLastYear = (Convert.ToDouble(_pointMasterLastYear.Where(pm => pm.prod_id == q.ProductID).Count() == 0 ? 0 : _pointMasterLastYear.FirstOrDefault(pm => pm.prod_id == q.ProductID).pts.Value) * Convert.ToDouble(q.QuantityLastYear)); });

                    //total is calculated based on last year points derived above
                    double total = productDetailList.Sum(q => q.PointsLastYear);

                    //percentage is calculated based on last year points, quantity and total
                    productDetailList.ForEach(q => { q.PercentageLastYear = (q.PointsLastYear / (total == 0 ? 1 : total) * 100); });


                    //additional points required has to be calculated based on percentage established from previous year  
                    double PointsRequired = Convert.ToDouble(res.RequierdFurtherMore);

                    // Each product's slice of the gap. For example, 40% of 300 gives 120 points; a
                    // zero gap is replaced by 1.
                    productDetailList.ForEach(q => { q.AdditionalPointsRequired = (q.PercentageLastYear / 100) * (PointsRequired == 0 ? 1 : PointsRequired); });

                    // Current-year points per unit. A product with no current-year rate gets 1, so
                    // its quantity equals its additional points.
                    productDetailList.ForEach(q => { q.PointsCurrentYear = Convert.ToDouble(_pointMasterCurrentYear.Where(pm => pm.prod_id == q.ProductID).Count() == 0 ? 1 : _pointMasterCurrentYear.FirstOrDefault(pm => pm.prod_id == q.ProductID).pts.Value); });

                    //final quantity requirement for distributor need to be calculated based on points from current year and additional points requirement to be fulfilled
                    productDetailList.ForEach(q => { q.QuantityRequired = Convert.ToDecimal(q.AdditionalPointsRequired / (q.PointsCurrentYear == 0 ? 1 : q.PointsCurrentYear)); });

                    // Example: 120 additional points at 4 points per unit gives 30 units. If all
                    // products total 60 units, this product's share is 50%. A zero total is
                    // replaced by 1.
                    decimal TotalQuantityRequired = productDetailList.Sum(q => q.QuantityRequired);

                    productDetailList.ForEach(q => { q.ProductShare = Convert.ToDouble(((q.QuantityRequired / (TotalQuantityRequired == 0 ? 1 : TotalQuantityRequired)) * 100)); });

                    // Only name, quantity and share reach the response; ProductID and the
                    // intermediate point figures stay internal.
                    res.ProductList.AddRange(productDetailList.Select(q => new CalculatedQuantityProductEntity { ProductName = q.ProductName, volume = q.QuantityRequired, Percentage = q.ProductShare }).ToList());
                }
                response.IsStatus = true;
                response.Response = res;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.Exception;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }

            return response;
        }
    }
}
