/*
 * Builds a sales dashboard for one user by joining that user's current-year sales detail rows to
 * products. It groups them by product name and sums revenue separately for the SALES and NAV
 * types. The resulting list, or the error, is returned in a ClientResponse.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DataLayer;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities;
using RalteVio.Entities.Enums;
using System.Data.Entity;

namespace DataLayer.Models
{
    public class SalesDashboardModel
    {
        public ClientResponse<SalesDashboardData> GetSalesDashboardDetails(long User_id)
        {
            var response = new ClientResponse<SalesDashboardData>();
            var data = new SalesDashboardData();
            data.ProductList = new List<SalesDashboardEntity>();
            
            // The year filter reads the server's local clock, so results switch to the new year at
            // local midnight on 1 January.
            int CurrentYear = Convert.ToInt32(DateTime.Now.Year);
            int LastYear = Convert.ToInt32(DateTime.Now.Year) - 1;
            try
            {
                using (RC_MobileEntities dbContext = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)dbContext).ObjectContext.CommandTimeout = 10000;
                    // Both views are read without change tracking, and the join and filter stay an
                    // IQueryable, so no SQL runs until ToList.
                    var countList = dbContext.VW_Dist_Sales_Detail.AsNoTracking().Join(dbContext.VW_Product.AsNoTracking(),
                                    sd => sd.prod_id, p => p.prod_id, (saleDetail, product) => new { saleDetail , product})
                                     .Where(q => q.saleDetail.User_ID == User_id
                                     && q.saleDetail.sd_year == CurrentYear);
                     
                    // Products sharing a name merge into one entry. Each sum is checked for null
                    // because SQL SUM over no matching rows gives null. A product with only NAV
                    // rows therefore gets RC 0.0 and NAV equal to its NAV total. ToUpper makes
                    // type matching case-insensitive.
                    data.ProductList = countList.GroupBy(q => new { ProductName = q.product.prod_name })
                                   .Select(p => new SalesDashboardEntity
                                   {
                                       ProductName = p.Key.ProductName,
                                        RC = p.Where(q => q.saleDetail.sd_type.ToUpper() == "SALES").Sum(q => q.saleDetail.sd_revenue) == null ? 0.0M : p.Where(q => q.saleDetail.sd_type.ToUpper() == "SALES")
                                          .Sum(q => q.saleDetail.sd_revenue.Value),
                                        NAV = p.Where(q => q.saleDetail.sd_type.ToUpper() == "NAV").Sum(q => q.saleDetail.sd_revenue) == null ? 0.0M : p.Where(q => q.saleDetail.sd_type.ToUpper() == "NAV")
                                          .Sum(q => q.saleDetail.sd_revenue.Value),
                                       
                                   }).ToList();
                }

                // A user with no sales this year gets success with an empty product list.
                response.IsStatus = true;
                response.Response = data;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                // Failures are reported as DBError with the full exception text and no data.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.DBError;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }

            return response;
        }
    }
}
