/*
 * Builds per-product revenue summaries from the Dist_Detail_Prod_Detail_entity set. Each method
 * opens its own Entities context, filters rows by year and by an sd_type of NAV or SALES, groups
 * them by prod_name and sums sd_revenue, returning a fully materialized list. The methods share no
 * state, so they can be called in any order, and Product_Name is the only value that links one
 * list to another. MonthDataWiseRevenue instead spreads current-year NAV revenue across twelve
 * month columns.
 */
using DataLayer.Utility;
using RalteVio.Entities.ServiceEntities;
using log4net;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Security.Cryptography;

namespace DataLayer.Models
{
    public partial class DistributorDetailModel
    {
        /// <summary>
        /// Returns one entry per product with its NAV revenue summed over every month of LastYear;
        /// products with no NAV rows that year do not appear.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> LastYearNavProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear)
        {
            using (Entities dbContext = new Entities())
            {
                // ToUpper on sd_type lets "nav" or "Nav" match too; ToList runs the query before
                // the using block disposes the context, since a deferred query would otherwise
                // execute against a disposed context.
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == LastYear && q.sd_type.ToUpper() == "NAV").GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                {
                    Product_Name = p.Key,
                    Revenue = p.Sum(q => q.sd_revenue)
                }).ToList();
            }
        }

        /// <summary>
        /// Same as LastYearNavProdWiseList but limited to the months in _months, giving a
        /// year-to-date figure; e.g. _months {"JAN","FEB"} sums only those two months' NAV rows per
        /// product. An empty array matches no rows and yields an empty list.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> LastYearNavYTDProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear,string[] _months)
        {
            using (Entities dbContext = new Entities())
            {
                // Unlike sd_type, sd_month is compared without upper-casing, so the entries of
                // _months must match the stored month strings as written.
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == LastYear && _months.Contains(q.sd_month) && q.sd_type.ToUpper() == "NAV")
                                               .GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                                               {
                                                   Product_Name = p.Key,
                                                   Revenue = p.Sum(q => q.sd_revenue)
                                               }).ToList();
            }
        }

        /// <summary>
        /// Current-year counterpart of LastYearNavProdWiseList; the entries carry no year, so
        /// callers tell the lists apart only by which method produced them.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> CurrentYearNavProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear)
        {
            using (Entities dbContext = new Entities())
            {
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == CurrentYear && q.sd_type.ToUpper() == "NAV").GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                {
                    Product_Name = p.Key,
                    Revenue = p.Sum(q => q.sd_revenue)
                }).ToList();
            }
        }

        /// <summary>
        /// Same grouping as the NAV methods but over rows whose sd_type is SALES, with the sum
        /// still placed in Revenue.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> LastYearSalesProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear)
        {
            using (Entities dbContext = new Entities())
            {
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == LastYear && q.sd_type.ToUpper() == "SALES").GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                {
                    Product_Name = p.Key,
                    Revenue = p.Sum(q => q.sd_revenue)
                }).ToList();
            }
        }

        /// <summary>
        /// SALES version of the last-year YTD list; month matching follows the same exact-text rule
        /// as LastYearNavYTDProdWiseList.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> LastYearSalesYTDProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear, string[] _months)
        {
            using (Entities dbContext = new Entities())
            {
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == LastYear && _months.Contains(q.sd_month) && q.sd_type.ToUpper() == "SALES").GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                {
                    Product_Name = p.Key,
                    Revenue = p.Sum(q => q.sd_revenue)
                }).ToList();
            }
        }

        /// <summary>
        /// Full-year SALES revenue per product for CurrentYear.
        /// </summary>
        private List<Dist_ProductWiseSplitEntity> CurrentYearSalesProdWiseList(string _DistributorID, long User_Id, int CurrentYear, int LastYear)
        {
            using (Entities dbContext = new Entities())
            {
                return dbContext.Dist_Detail_Prod_Detail_entity.Where(q => q.sd_year == CurrentYear && q.sd_type.ToUpper() == "SALES").GroupBy(q => q.prod_name).Select(p => new Dist_ProductWiseSplitEntity
                {
                    Product_Name = p.Key,
                    Revenue = p.Sum(q => q.sd_revenue)
                }).ToList();
            }
        }

        /// <summary>
        /// Produces one row per product for CurrentYear NAV data, with the revenue of each month in
        /// its own column.
        /// </summary>
        private List<Dist_MonthData> MonthDataWiseRevenue(string _DistributorID, long User_Id, int CurrentYear, int LastYear)
        {
            using (Entities dbContext = new Entities())
            {
                // Grouping by an anonymous type with a single member behaves like grouping by
                // prod_name alone.
                var groupbyData = (from q in dbContext.Dist_Detail_Prod_Detail_entity
                                   where q.sd_year == CurrentYear && q.sd_type.ToUpper() == "NAV"
                                   group q by new { q.prod_name } into p
                                   select new Dist_MonthData
                                   {
                                       // Each month column sums only that group's rows whose
                                       // upper-cased sd_month equals the three-letter name; e.g.
                                       // rows JAN 100, jan 50 and FEB 30 give Month01_JAN 150 and
                                       // Month02_FEB 30. Rows with any other month text fall into
                                       // no column.
                                       Product = p.Key.prod_name,
                                       Month01_JAN = p.Where(q => q.sd_month.ToUpper() == "JAN").Sum(q => q.sd_revenue),
                                       Month02_FEB = p.Where(q => q.sd_month.ToUpper() == "FEB").Sum(q => q.sd_revenue),
                                       Month03_MAR = p.Where(q => q.sd_month.ToUpper() == "MAR").Sum(q => q.sd_revenue),
                                       Month04_APR = p.Where(q => q.sd_month.ToUpper() == "APR").Sum(q => q.sd_revenue),
                                       Month05_MAY = p.Where(q => q.sd_month.ToUpper() == "MAY").Sum(q => q.sd_revenue),
                                       Month06_JUN = p.Where(q => q.sd_month.ToUpper() == "JUN").Sum(q => q.sd_revenue),
                                       Month07_JUL = p.Where(q => q.sd_month.ToUpper() == "JUL").Sum(q => q.sd_revenue),
                                       Month08_AUG = p.Where(q => q.sd_month.ToUpper() == "AUG").Sum(q => q.sd_revenue),
                                       Month09_SEP = p.Where(q => q.sd_month.ToUpper() == "SEP").Sum(q => q.sd_revenue),
                                       Month10_OCT = p.Where(q => q.sd_month.ToUpper() == "OCT").Sum(q => q.sd_revenue),
                                       Month11_NOV = p.Where(q => q.sd_month.ToUpper() == "NOV").Sum(q => q.sd_revenue),
                                       Month12_DEC = p.Where(q => q.sd_month.ToUpper() == "DEC").Sum(q => q.sd_revenue),
                                       year = CurrentYear
                                   }).ToList();
                // year comes from the CurrentYear argument rather than from the rows, which the
                // where clause already limits to that year.
                return groupbyData;
            }
        }
    }
}
