/*
 * Turns one product's grouped sales rows into a single row of twelve monthly revenue totals, and
 * picks out the previous year's sales rows.
 */
using System;
using System.Linq;
using System.Web;
using RalteVio.Entities.ServiceEntities;

namespace DataLayer.Models
{
    public partial class DistributorDetailModel
    {
        private sealed partial class YearFilter
        {
            /// <summary>
            /// Walks the group twelve times, once per month, adding up sd_revenue for rows whose
            /// sd_month matches the abbreviation in any casing, so a month with no rows gets 0. A
            /// month written any other way, such as "January", is counted in no column. The year
            /// comes from CurrentYear, not from the rows' own sd_year.
            /// </summary>
            internal Dist_MonthData ToMonthData(IGrouping<global::ProductKey<string>, Dist_Detail_Prod_Detail_entity> p)
            {
                return new Dist_MonthData
                {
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
                };
            }

            /// <summary>
            /// Both tests must hold, so a "sales" row from CurrentYear returns false.
            /// </summary>
            internal bool IsLastYearSale(Dist_Detail_Prod_Detail_entity q)
            {
                return q.sd_year == LastYear && q.sd_type.ToUpper() == "SALES";
            }
        }
    }
}
