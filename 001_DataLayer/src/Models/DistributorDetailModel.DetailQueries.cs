/*
 * Reads distributor product detail rows through stored procedures on the ServiceEntities context
 * and returns them either unchanged or pivoted by month. Each method opens its own context in a
 * using block, so no state is shared between calls and each connection is disposed before the
 * method returns. Get_distdetail and Get_distdetailbyparam pass their arguments straight to a
 * procedure and materialize the rows with ToList. Get_distdetailbyperiod runs the unfiltered
 * procedure twice and reshapes the rows into one row per product per year, with prior-year NAV
 * rows first and current-year SALES rows after them.
 */
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;

namespace DataLayer.Models
{
    public partial class DistributorDetailModel
    {
        /// <summary>
        /// Returns every row the procedure yields for the customer and key. ToList runs inside the
        /// using block, so the query finishes before the context is disposed.
        /// </summary>
        public List<Dist_Detail_Prod_Detail_entity> Get_distdetail(string custid, string sd_key)
        {
            using (var db = new ServiceEntities())
            {
                List<Dist_Detail_Prod_Detail_entity> objlist = db.sp_dist_detail_prod_detail(custid, sd_key).ToList();
                return objlist;
            }
        }

        public List<Dist_Detail_Prod_Detail_param_entity> Get_distdetailbyparam(Dist_Detail_Prod_Detail_param_entity objparam)
        {
            using (var db = new ServiceEntities())
            {

                // Arguments are positional, so their order must match the procedure's parameter
                // order. Swapping two fields of the same type would still compile but filter on
                // the wrong columns. objparam must not be null, since every field is read from it.
                List<Dist_Detail_Prod_Detail_param_entity> objlist = db.sp_dist_detail_prod_detail_by_param(objparam.cust_id, objparam.sd_key,
                objparam.sales_org, objparam.sales_office, objparam.report_year, objparam.report_month, objparam.sales_dist, objparam.cost_center,
                objparam.customer, objparam.mat_group, objparam.sales_rep, objparam.sales_person, objparam.sales_employee, objparam.v_value,
                objparam.sales_supr, objparam.user_id, objparam.final_group, objparam.product_category, objparam.product_line, objparam.prod_hierarchy,
                objparam.sales_branch, objparam.mat_code, objparam.div, objparam.mat_hierarchy, objparam.bill_to, objparam.final_ship_to).ToList();

                return objlist;
            }
        }

        /// <summary>
        /// Only cust_id, sd_key and report_year of objparam are used here. The other filter fields
        /// are ignored.
        /// </summary>
        public List<Dist_MonthData> Get_distdetailbyperiod(Dist_Detail_Prod_Detail_param_entity objparam)
        {
            List<Dist_MonthData> objColmonthlist = new List<Dist_MonthData>();
            int CurrentYear = objparam.report_year;
            // A report_year of N compares prior-year rows against N - 1.
            int LastYear = CurrentYear - 1;
            using (var db = new ServiceEntities())
            {
                List<Dist_Detail_Prod_Detail_entity> objlist = db.sp_dist_detail_prod_detail(objparam.cust_id, objparam.sd_key).ToList();
                if (objlist != null)
                {
                    // Keeps only prior-year rows whose type upper-cases to NAV, so "nav" and "Nav"
                    // also match. A row with a null sd_type throws here.
                    objlist = objlist.Where(q => q.sd_year == LastYear && q.sd_type.ToUpper() == "NAV").ToList();
                    // Groups by product name and sums sd_revenue for each month abbreviation. For
                    // example, two JAN rows of 100 and 50 for one product give Month01_JAN = 150.
                    // A month with no rows sums to 0. Rows whose month text matches none of the
                    // twelve abbreviations are counted in no month.
                    var LastYearData = objlist.GroupBy(g => g.prod_name).Select(p =>
                                                      new Dist_MonthData
                                                      {
                                                          Product = p.Key,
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
                                                          year = LastYear,
                                                      });

                    List<Dist_MonthData> objlstyear = LastYearData.ToList();
                    foreach (var obj in objlstyear)
                    {
                        objColmonthlist.Add(obj);
                    }
                }
                // The procedure is called again because objlist now holds only the filtered
                // prior-year subset, which would contain no current-year rows.
                objlist = db.sp_dist_detail_prod_detail(objparam.cust_id, objparam.sd_key).ToList();
                if (objlist != null)
                {
                    // The current-year pass keeps SALES rows instead of NAV rows. Prior-year
                    // figures therefore come from one row type and current-year figures from the
                    // other.
                    objlist = objlist.Where(q => q.sd_year == CurrentYear && q.sd_type.ToUpper() == "SALES").ToList();
                    var CurrentYearData = objlist.GroupBy(g => g.prod_name).Select(p =>
                                                      new Dist_MonthData
                                                      {
                                                          Product = p.Key,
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
                                                          year = CurrentYear,
                                                      });
                    // These rows are appended after all prior-year rows. A product present in both
                    // years appears twice, told apart only by its year field.
                    List<Dist_MonthData> objlstyear = CurrentYearData.ToList();
                    
                    foreach (var obj in objlstyear)
                    {
                        objColmonthlist.Add(obj);
                    }
                }
                // The list is empty when neither pass finds a matching row. Row order within each
                // year follows GroupBy, which keeps the order in which each product name first
                // appears.
                return objColmonthlist;
            }
        }

    }
}
