/*
 * Builds per-product monthly revenue tables for one user from the rows returned by
 * ServiceEntities.Dist_Detail_Prod_Detail. Each method opens its own context, calls that source
 * with the user name and a type string, and pivots each row's three-letter sd_month code into
 * twelve month columns of revenue. GetBreakDown groups by business unit or by product name,
 * depending on the requested type. GetProdBreakDown and GetProdBreakDownForPG first keep one
 * business unit, turn each row into a record with its revenue in a single month column, then group
 * by upper-cased product name and add the columns up. LastYear, a member of the partial class
 * defined elsewhere, is either stamped on the result rows or used as a year filter.
 */
using RalteVio.Framework.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using RalteVio.Entities.ServiceEntities;

using RalteVio.Entities;

namespace DataLayer.Models
{
    public partial class DistributorDetailModel
    {
        /// <summary>
        /// Returns one row per group. Only "BUSINESS" and "BRAND" are recognised,
        /// case-insensitively. Any other type gives an empty list, and a null type throws when
        /// ToUpper is called.
        /// </summary>
        public List<Dist_MonthData> GetBreakDown(string type,string userName, List<DateTime> d)
        {
            // The context is disposed when the using block ends, so every query below is finished
            // with ToList before the list is returned.
            using (ServiceEntities context = new ServiceEntities())
            {
                List<Dist_MonthData> dist_MonthDatas = new List<Dist_MonthData>();
                if (type.ToUpper() == "BUSINESS")
                {
                    // ToList loads all matching rows into memory, so the grouping and the monthly
                    // sums run in LINQ to Objects. Month codes are upper-cased before matching,
                    // and a month with no rows sums to zero. For example, rows (JAN,100), (jan,50)
                    // and (FEB,20) for one unit give JAN 150, FEB 20 and zero for the other
                    // months. The year field comes from LastYear, not from the data.
                    var result = context.Dist_Detail_Prod_Detail(userName, "BUSINESS").ToList().GroupBy(e => e.Global_Business_Unit).Select(e => new Dist_MonthData
                    {
                        Product = e.Key,
                        Month01_JAN = e.Where(q => q.sd_month.ToUpper() == "JAN").Sum(q => q.sd_revenue),
                        Month02_FEB = e.Where(q => q.sd_month.ToUpper() == "FEB").Sum(q => q.sd_revenue),
                        Month03_MAR = e.Where(q => q.sd_month.ToUpper() == "MAR").Sum(q => q.sd_revenue),
                        Month04_APR = e.Where(q => q.sd_month.ToUpper() == "APR").Sum(q => q.sd_revenue),
                        Month05_MAY = e.Where(q => q.sd_month.ToUpper() == "MAY").Sum(q => q.sd_revenue),
                        Month06_JUN = e.Where(q => q.sd_month.ToUpper() == "JUN").Sum(q => q.sd_revenue),
                        Month07_JUL = e.Where(q => q.sd_month.ToUpper() == "JUL").Sum(q => q.sd_revenue),
                        Month08_AUG = e.Where(q => q.sd_month.ToUpper() == "AUG").Sum(q => q.sd_revenue),
                        Month09_SEP = e.Where(q => q.sd_month.ToUpper() == "SEP").Sum(q => q.sd_revenue),
                        Month10_OCT = e.Where(q => q.sd_month.ToUpper() == "OCT").Sum(q => q.sd_revenue),
                        Month11_NOV = e.Where(q => q.sd_month.ToUpper() == "NOV").Sum(q => q.sd_revenue),
                        Month12_DEC = e.Where(q => q.sd_month.ToUpper() == "DEC").Sum(q => q.sd_revenue),
                        year = LastYear,

                    }).ToList();
                    dist_MonthDatas = result;
                }
                // This is a separate if rather than an else-if, but the two literals differ, so at
                // most one branch runs. Product names are grouped exactly as stored, without
                // upper-casing, so names that differ only in case stay in separate rows.
                if (type.ToUpper() == "BRAND")
                {
                    var result = context.Dist_Detail_Prod_Detail(userName, "BRAND").ToList().GroupBy(e => new { e.prod_name }).Select(e => new Dist_MonthData
                    {
                        Product = e.Key.prod_name,
                        Month01_JAN = e.Where(q => q.sd_month.ToUpper() == "JAN").Sum(q => q.sd_revenue),
                        Month02_FEB = e.Where(q => q.sd_month.ToUpper() == "FEB").Sum(q => q.sd_revenue),
                        Month03_MAR = e.Where(q => q.sd_month.ToUpper() == "MAR").Sum(q => q.sd_revenue),
                        Month04_APR = e.Where(q => q.sd_month.ToUpper() == "APR").Sum(q => q.sd_revenue),
                        Month05_MAY = e.Where(q => q.sd_month.ToUpper() == "MAY").Sum(q => q.sd_revenue),
                        Month06_JUN = e.Where(q => q.sd_month.ToUpper() == "JUN").Sum(q => q.sd_revenue),
                        Month07_JUL = e.Where(q => q.sd_month.ToUpper() == "JUL").Sum(q => q.sd_revenue),
                        Month08_AUG = e.Where(q => q.sd_month.ToUpper() == "AUG").Sum(q => q.sd_revenue),
                        Month09_SEP = e.Where(q => q.sd_month.ToUpper() == "SEP").Sum(q => q.sd_revenue),
                        Month10_OCT = e.Where(q => q.sd_month.ToUpper() == "OCT").Sum(q => q.sd_revenue),
                        Month11_NOV = e.Where(q => q.sd_month.ToUpper() == "NOV").Sum(q => q.sd_revenue),
                        Month12_DEC = e.Where(q => q.sd_month.ToUpper() == "DEC").Sum(q => q.sd_revenue),
                        year = LastYear,

                    }).ToList();
                    dist_MonthDatas = result;
                }
                // If neither branch matched, this is the empty list created at the start.
                return dist_MonthDatas;
            }
        }
        /// <summary>
        /// The type is passed to the source unchanged, with no case normalisation. Only rows whose
        /// Global_Business_Unit equals Business exactly are kept.
        /// </summary>
        public List<Dist_ProdMonthData> GetProdBreakDown(string type, string userName, string Business,List<DateTime> d, bool PrevYear)
        {
            List<Dist_ProdMonthData> dist_MonthDatas = new List<Dist_ProdMonthData>();
            using (ServiceEntities context = new ServiceEntities())
            {
                // Each source row becomes one record with its revenue in the column for its month
                // and zero in the other eleven. These sparse records are combined in the next
                // step. Upper-casing prod_name here is what makes the grouping below
                // case-insensitive.
                var result = context.Dist_Detail_Prod_Detail(userName, type).Where(e => e.Global_Business_Unit == Business).Select(e => new Dist_ProdMonthData
                {
                    Product = e.prod_name.ToUpper(),
                    Month01_JAN = Convert.ToDecimal(e.sd_month.ToUpper() == "JAN" ? e.sd_revenue : 0),
                    Month02_FEB = Convert.ToDecimal(e.sd_month.ToUpper() == "FEB" ? e.sd_revenue : 0),
                    Month03_MAR = Convert.ToDecimal(e.sd_month.ToUpper() == "MAR" ? e.sd_revenue : 0),
                    Month04_APR = Convert.ToDecimal(e.sd_month.ToUpper() == "APR" ? e.sd_revenue : 0),
                    Month05_MAY = Convert.ToDecimal(e.sd_month.ToUpper() == "MAY" ? e.sd_revenue : 0),
                    Month06_JUN = Convert.ToDecimal( e.sd_month.ToUpper() == "JUN" ? e.sd_revenue : 0),
                    Month07_JUL = Convert.ToDecimal(e.sd_month.ToUpper() == "JUL" ? e.sd_revenue : 0),
                    Month08_AUG = Convert.ToDecimal(e.sd_month.ToUpper() == "AUG" ? e.sd_revenue : 0),
                    Month09_SEP = Convert.ToDecimal(e.sd_month.ToUpper() == "SEP" ? e.sd_revenue : 0),
                    Month10_OCT = Convert.ToDecimal(e.sd_month.ToUpper() == "OCT" ? e.sd_revenue : 0),
                    Month11_NOV = Convert.ToDecimal(e.sd_month.ToUpper() == "NOV" ? e.sd_revenue : 0),
                    Month12_DEC = Convert.ToDecimal(e.sd_month.ToUpper() == "DEC" ? e.sd_revenue : 0),
                    year = LastYear,

                }).ToList();
                // Adding the sparse records gives one row per upper-cased product. For example,
                // "abc" JAN 10, "ABC" JAN 5 and "Abc" MAR 2 become a single ABC row with JAN 15,
                // MAR 2 and zero elsewhere. The grouped rows set only Product and the twelve
                // months.
                var r1 = result.GroupBy(e => new { e.Product }).Select(e => new Dist_ProdMonthData
                {
                    Product = e.Key.Product,
                    Month01_JAN = Convert.ToDecimal( e.Sum(s => s.Month01_JAN)),
                    Month02_FEB = Convert.ToDecimal( e.Sum(s => s.Month02_FEB)),
                    Month03_MAR = Convert.ToDecimal(e.Sum(s => s.Month03_MAR)),
                    Month04_APR = Convert.ToDecimal(e.Sum(s => s.Month04_APR)),
                    Month05_MAY = Convert.ToDecimal( e.Sum(s => s.Month05_MAY)),
                    Month06_JUN = Convert.ToDecimal(e.Sum(s => s.Month06_JUN)),
                    Month07_JUL = Convert.ToDecimal(e.Sum(s => s.Month07_JUL)),
                    Month08_AUG = Convert.ToDecimal(e.Sum(s => s.Month08_AUG)),
                    Month09_SEP = Convert.ToDecimal(e.Sum(s => s.Month09_SEP)),
                    Month10_OCT = Convert.ToDecimal(e.Sum(s => s.Month10_OCT)),
                    Month11_NOV = Convert.ToDecimal(e.Sum(s => s.Month11_NOV)),
                    Month12_DEC = Convert.ToDecimal(e.Sum(s => s.Month12_DEC))
                }).ToList();
                dist_MonthDatas = r1;
            }
            // The list is empty when no rows match the business unit.
            return dist_MonthDatas;
        }

        /// <summary>
        /// Works like GetProdBreakDown, with the type fixed to "PG" and an extra filter on the
        /// year.
        /// </summary>
        public List<Dist_MonthData> GetProdBreakDownForPG(string userName, string Business, List<DateTime> d)
        {
            List<Dist_MonthData> dist_MonthDatas = new List<Dist_MonthData>();
            using (ServiceEntities context = new ServiceEntities())
            {
                // Only rows whose sd_year equals LastYear are kept, so revenue from other years
                // never reaches the sums. As in the other methods, each row puts its revenue in
                // one month column and zero in the rest.
                var result = context.Dist_Detail_Prod_Detail(userName, "PG").Where(e => e.Global_Business_Unit == Business && e.sd_year == LastYear).Select(e => new Dist_MonthData
                {
                    Product = e.prod_name.ToUpper(),
                    Month01_JAN = Convert.ToDecimal(e.sd_month.ToUpper() == "JAN" ? e.sd_revenue : 0),
                    Month02_FEB = Convert.ToDecimal(e.sd_month.ToUpper() == "FEB" ? e.sd_revenue : 0),
                    Month03_MAR = Convert.ToDecimal(e.sd_month.ToUpper() == "MAR" ? e.sd_revenue : 0),
                    Month04_APR = Convert.ToDecimal(e.sd_month.ToUpper() == "APR" ? e.sd_revenue : 0),
                    Month05_MAY = Convert.ToDecimal(e.sd_month.ToUpper() == "MAY" ? e.sd_revenue : 0),
                    Month06_JUN = Convert.ToDecimal(e.sd_month.ToUpper() == "JUN" ? e.sd_revenue : 0),
                    Month07_JUL = Convert.ToDecimal(e.sd_month.ToUpper() == "JUL" ? e.sd_revenue : 0),
                    Month08_AUG = Convert.ToDecimal(e.sd_month.ToUpper() == "AUG" ? e.sd_revenue : 0),
                    Month09_SEP = Convert.ToDecimal(e.sd_month.ToUpper() == "SEP" ? e.sd_revenue : 0),
                    Month10_OCT = Convert.ToDecimal(e.sd_month.ToUpper() == "OCT" ? e.sd_revenue : 0),
                    Month11_NOV = Convert.ToDecimal(e.sd_month.ToUpper() == "NOV" ? e.sd_revenue : 0),
                    Month12_DEC = Convert.ToDecimal(e.sd_month.ToUpper() == "DEC" ? e.sd_revenue : 0),
                }).ToList();
                // Rows with the same upper-cased product name are summed month by month into a
                // single row. The year field is left unset on these output rows.
                var r1 = result.GroupBy(e => new { e.Product }).Select(e => new Dist_MonthData
                {
                    Product = e.Key.Product,
                    Month01_JAN = Convert.ToDecimal(e.Sum(s => s.Month01_JAN)),
                    Month02_FEB = Convert.ToDecimal(e.Sum(s => s.Month02_FEB)),
                    Month03_MAR = Convert.ToDecimal(e.Sum(s => s.Month03_MAR)),
                    Month04_APR = Convert.ToDecimal(e.Sum(s => s.Month04_APR)),
                    Month05_MAY = Convert.ToDecimal(e.Sum(s => s.Month05_MAY)),
                    Month06_JUN = Convert.ToDecimal(e.Sum(s => s.Month06_JUN)),
                    Month07_JUL = Convert.ToDecimal(e.Sum(s => s.Month07_JUL)),
                    Month08_AUG = Convert.ToDecimal(e.Sum(s => s.Month08_AUG)),
                    Month09_SEP = Convert.ToDecimal(e.Sum(s => s.Month09_SEP)),
                    Month10_OCT = Convert.ToDecimal(e.Sum(s => s.Month10_OCT)),
                    Month11_NOV = Convert.ToDecimal(e.Sum(s => s.Month11_NOV)),
                    Month12_DEC = Convert.ToDecimal(e.Sum(s => s.Month12_DEC))
                }).ToList();
                dist_MonthDatas = r1;
            }
            // Returns the grouped list, which is empty when nothing passes the business-unit and
            // year filters.
            return dist_MonthDatas;
        }

    }
}
