/*
 * Builds one payload describing a single distributor for one user, covering the current and the
 * previous year by the server clock. GetDistributorDetails loads the product-level sales rows once
 * into memory and slices them by year, by type ("NAV" or "SALES") and by product name into product
 * totals and per-product monthly grids. It then queries the sales-summary view for overall totals
 * by type and for month-only series, and reads the distributor's master record. "NAV" rows feed
 * the revenue splits and "SALES" rows feed the RC splits, though both sum the same revenue column.
 * The result is wrapped in a ClientResponse whose status, code and message tell success from
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Web;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;

namespace DataLayer.Models
{
   public partial class DistributorDetailModel
    {
        /// <summary>
        /// Exceptions raised inside the try block are returned in the envelope with IsStatus false,
        /// ResponseCode.Exception and a null Response, rather than thrown. _DistributorID is
        /// matched against bp_id and User_Id against User_ID in both sales views. The master-record
        /// lookup matches bp_id alone.
        /// </summary>
        public ClientResponse<DistributorDetailEntity> GetDistributorDetails(string _DistributorID,long User_Id)
        {
            // Lowercase response is the envelope returned to the caller. Capitalised Response is
            // the payload placed inside it on success.
            ClientResponse<DistributorDetailEntity> response = new ClientResponse<DistributorDetailEntity>();
            DistributorDetailEntity Response = new DistributorDetailEntity();
            // Every nested object and list is allocated up front so no member of the payload is
            // null. Most lists are later replaced wholesale by query results, so on success a
            // query that finds nothing leaves an empty list rather than null.
            Response.MonthWiseSplitRC = new Dist_MonthSplit();
            Response.MonthWiseSplitRevenue = new Dist_MonthSplit();
            Response.MonthWiseSplitRC.CurrentYear = new List<Dist_MonthData>();
            Response.MonthWiseSplitRC.PreviousYear = new List<Dist_MonthData>();
            Response.MonthWiseSplitRevenue.CurrentYear = new List<Dist_MonthData>();
            Response.MonthWiseSplitRevenue.PreviousYear = new List<Dist_MonthData>();
            Response.ProductWiseRCSplit = new Dist_ProductWiseSplit();
            Response.ProductWiseRevenueSplit = new Dist_ProductWiseSplit();
            Response.ProductWiseRCSplit.FullLastYear = new List<Dist_ProductWiseSplitEntity>();
            Response.ProductWiseRCSplit.YTDLastYear = new List<Dist_ProductWiseSplitEntity>();
            Response.ProductWiseRCSplit.YTDCurrentYear = new List<Dist_ProductWiseSplitEntity>();
            Response.ProductWiseRevenueSplit.FullLastYear = new List<Dist_ProductWiseSplitEntity>();
            Response.ProductWiseRevenueSplit.YTDLastYear = new List<Dist_ProductWiseSplitEntity>();
            Response.ProductWiseRevenueSplit.YTDCurrentYear = new List<Dist_ProductWiseSplitEntity>();
            Response.Dist_Sale = new List<Dist_sale>();
            Response.Dist_Data = new DistributorEntity();
            Response.MonthOnly = new Dist_WholeYearMonthOnly();
            Response.MonthOnly._MonthOnlyRCCurrentYear = new Dist_MonthWiseSplit();
            Response.MonthOnly._MonthOnlyRCPreviousYear = new Dist_MonthWiseSplit();
            Response.MonthOnly._MonthOnlyRevenueCurrentYear = new Dist_MonthWiseSplit();
            Response.MonthOnly._MonthOnlyRevenuePreviousYear = new Dist_MonthWiseSplit();
            int CurrentYear, LastYear;
            string[] _months;

            // Both years are read once from the local clock at call time, so every query in this
            // call uses the same pair; for example, when the clock is in year Y every filter uses
            // Y and Y-1.
            CurrentYear = Convert.ToInt32(DateTime.Now.Year);
            LastYear = Convert.ToInt32(DateTime.Now.Year) - 1;
            // This runs before the try block, so an exception thrown here reaches the caller
            // instead of becoming an Exception response. Its entries are tested with Contains
            // against raw sd_month strings, which is a case-sensitive match. The monthly grids
            // below uppercase the month before comparing.
            _months = GetMonthTillDate();
            try
            {
                // All database reads happen inside this block, and each one is materialised with
                // ToList or FirstOrDefault before the context is disposed. The CommandTimeout set
                // on the underlying ObjectContext is in seconds and applies to every query issued
                // through it.
                using (var dbContext = new RC_MobileEntities())
                {
                    // This list is the single in-memory copy of the detail rows. All ten product
                    // and month slices below read from it, so the detail view is queried only once
                    // per call.
                    List<Dist_Detail_Prod_Detail_entity> ProductWiseSale = new List<Dist_Detail_Prod_Detail_entity>();
                    ((IObjectContextAdapter)dbContext).ObjectContext.CommandTimeout = 10000;
                    // The inner join drops detail rows whose prod_id has no match in VW_Product.
                    // The distributor, user and two-year filters are translated to SQL and applied
                    // in the database.
                    var result = (from sd in dbContext.VW_Dist_Sales_Detail.AsNoTracking()
                                  join p in dbContext.VW_Product
                                     on sd.prod_id equals p.prod_id
                                  where sd.bp_id == _DistributorID
                                       && sd.User_ID == User_Id
                                       && (sd.sd_year == CurrentYear || sd.sd_year == LastYear)
                                  select new { saleDetail = sd, product = p });
                    // AsEnumerable switches to in-memory evaluation, so the projection runs on
                    // loaded rows. Null quantity and revenue become 0 here, while null sd_type and
                    // sd_month values are kept as they are.
                    ProductWiseSale.AddRange(result.AsEnumerable().Select(q =>
                        new Dist_Detail_Prod_Detail_entity
                        {
                            bp_id = q.saleDetail.bp_id,
                            Prod_company = q.product.Prod_company,
                            prod_id = q.product.prod_id,
                            prod_name = q.product.prod_name,
                            sd_month = q.saleDetail.sd_month,
                            sd_Qty = (q.saleDetail.sd_Qty ?? 0),
                            sd_revenue = (q.saleDetail.sd_revenue ?? 0),
                            sd_type = q.saleDetail.sd_type,
                            sd_year = (q.saleDetail.sd_year ?? 0),
                            UOM = q.product.UOM,
                            User_id = Convert.ToInt64(q.saleDetail.User_ID)
                        }).ToList());

                    List<Dist_ProductWiseSplitEntity> _LastYear = new List<Dist_ProductWiseSplitEntity>();
                    // This is the full previous-year revenue per product: "NAV" rows (compared
                    // after ToUpper) grouped by prod_name, so different products sharing a name
                    // are merged. For example, NAV rows of 100 and 50 for one product last year
                    // give one entry with Revenue 150. A row with a null sd_type throws
                    // NullReferenceException at ToUpper, and the catch turns that into an
                    // Exception response.
                    _LastYear = (from q in ProductWiseSale
                                 where q.sd_year == LastYear && q.sd_type.ToUpper() == "NAV"
                                 group q by q.prod_name into p
                                 select new Dist_ProductWiseSplitEntity()
                                 {
                                     Product_Name = p.Key,
                                     Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                 }).ToList();

                    List<Dist_ProductWiseSplitEntity> _YTDLastYear = new List<Dist_ProductWiseSplitEntity>();
                    // This is the previous year to date: it matches the slice above but keeps only
                    // rows whose sd_month appears in _months. A product with no rows in those
                    // months gets no entry at all, not an entry of 0.
                    _YTDLastYear = (from q in ProductWiseSale
                                    where q.sd_year == LastYear && (_months.Contains(q.sd_month)) && q.sd_type.ToUpper() == "NAV"
                                    group q by q.prod_name into p
                                    select new Dist_ProductWiseSplitEntity()
                                    {
                                        Product_Name = p.Key,
                                        Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                    }).ToList();

                    List<Dist_ProductWiseSplitEntity> _YTDCurrentYear = new List<Dist_ProductWiseSplitEntity>();
                    // Unlike the previous-year-to-date slice, no month filter is applied here;
                    // every current-year NAV row is summed per product name.
                    _YTDCurrentYear = (from q in ProductWiseSale
                                       where q.sd_year == CurrentYear && q.sd_type.ToUpper() == "NAV"
                                       group q by q.prod_name into p
                                       select new Dist_ProductWiseSplitEntity()
                                       {
                                           Product_Name = p.Key,
                                           Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                       }).ToList();

                    List<Dist_ProductWiseSplitEntity> _LastYear_RC = new List<Dist_ProductWiseSplitEntity>();
                    // The three RC slices repeat the three revenue slices with sd_type "SALES"
                    // instead of "NAV". They still sum sd_revenue and store it in the Revenue
                    // property.
                    _LastYear_RC = (from q in ProductWiseSale
                                    where q.sd_year == LastYear && q.sd_type.ToUpper() == "SALES"
                                    group q by q.prod_name into p
                                    select new Dist_ProductWiseSplitEntity()
                                    {
                                        Product_Name = p.Key,
                                        Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                    }).ToList();

                    List<Dist_ProductWiseSplitEntity> _YTD_LastYear_RC = new List<Dist_ProductWiseSplitEntity>();
                    _YTD_LastYear_RC = (from q in ProductWiseSale
                                        where q.sd_year == LastYear && (_months.Contains(q.sd_month)) && q.sd_type.ToUpper() == "SALES"
                                        group q by q.prod_name into p
                                        select new Dist_ProductWiseSplitEntity()
                                        {
                                            Product_Name = p.Key,
                                            Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                        }).ToList();

                    List<Dist_ProductWiseSplitEntity> _YTD_CurrentYear_RC = new List<Dist_ProductWiseSplitEntity>();
                    _YTD_CurrentYear_RC = (from q in ProductWiseSale
                                           where q.sd_year == CurrentYear && q.sd_type.ToUpper() == "SALES"
                                           group q by q.prod_name into p
                                           select new Dist_ProductWiseSplitEntity()
                                           {
                                               Product_Name = p.Key,
                                               Revenue = p.Sum(q => q.sd_revenue == null ? q.sd_revenue : q.sd_revenue)
                                           }).ToList();

                    // RC slices go to ProductWiseRCSplit and NAV slices to
                    // ProductWiseRevenueSplit. Each is matched by its variable, so renaming or
                    // reordering the slices above must keep these pairings.
                    Response.ProductWiseRCSplit.FullLastYear = _LastYear_RC;
                    Response.ProductWiseRCSplit.YTDCurrentYear = _YTD_CurrentYear_RC;
                    Response.ProductWiseRCSplit.YTDLastYear = _YTD_LastYear_RC;

                    Response.ProductWiseRevenueSplit.FullLastYear = _LastYear;
                    Response.ProductWiseRevenueSplit.YTDCurrentYear = _YTDCurrentYear;
                    Response.ProductWiseRevenueSplit.YTDLastYear = _YTDLastYear;

                    List<Dist_MonthData> CY_MonthWiseSplitRevenue = new List<Dist_MonthData>();
                    // Pivots current-year NAV rows into one row per product name with twelve month
                    // columns. Each column sums rows whose uppercased sd_month equals a
                    // three-letter English abbreviation, so values such as "January" or "1" land
                    // in no column, and a null sd_month throws. An empty month gives 0, because
                    // Sum over an empty sequence returns 0. For example, "Jan" rows of 30 and 20
                    // give Month01_JAN 50.
                    CY_MonthWiseSplitRevenue = (from q in ProductWiseSale
                                                where q.sd_year == CurrentYear && q.sd_type.ToUpper() == "NAV"
                                                group q by q.prod_name
                                                    into p
                                                select new Dist_MonthData()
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
                                                    year = CurrentYear
                                                }).ToList();


                    Response.MonthWiseSplitRevenue.CurrentYear = CY_MonthWiseSplitRevenue;
                    List<Dist_MonthData> LY_MonthWiseSplitRevenue = new List<Dist_MonthData>();
                    // This is the same pivot over previous-year NAV rows, tagged with LastYear and
                    // stored as MonthWiseSplitRevenue.PreviousYear.
                    LY_MonthWiseSplitRevenue = (from q in ProductWiseSale
                                                where q.sd_year == LastYear && q.sd_type.ToUpper() == "NAV"
                                                group q by q.prod_name
                                                    into p
                                                select new Dist_MonthData()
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
                                                    year = LastYear
                                                }).ToList();

                    Response.MonthWiseSplitRevenue.PreviousYear = LY_MonthWiseSplitRevenue;

                    List<Dist_MonthData> LY_MonthWiseRC = new List<Dist_MonthData>();
                    // Selects current-year SALES rows and tags them with CurrentYear. The result
                    // is assigned to MonthWiseSplitRC.CurrentYear below.
                    LY_MonthWiseRC = (from q in ProductWiseSale
                                      where q.sd_year == CurrentYear && q.sd_type.ToUpper() == "SALES"
                                      group q by q.prod_name
                                      into p
                                      select new Dist_MonthData()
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
                                          year = CurrentYear
                                      }).ToList();

                    Response.MonthWiseSplitRC.CurrentYear = LY_MonthWiseRC;
                    List<Dist_MonthData> CY_MonthWiseRC = new List<Dist_MonthData>();
                    // Selects previous-year SALES rows and tags them with LastYear. The result is
                    // assigned to MonthWiseSplitRC.PreviousYear below.
                    CY_MonthWiseRC = (from q in ProductWiseSale
                                      where q.sd_year == LastYear && q.sd_type.ToUpper() == "SALES"
                                      group q by q.prod_name
                                      into p
                                      select new Dist_MonthData()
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
                                          year = LastYear
                                      }).ToList();

                    Response.MonthWiseSplitRC.PreviousYear = CY_MonthWiseRC;

                    // Both summary queries stay IQueryable, so each later use sends its own query
                    // to the database: one for the type totals and one for each month-only series.
                    // The current-year query also admits "PO" rows, which only the type totals
                    // use. The previous-year query admits NAV and SALES only.
                    var _SalesReport = dbContext.VW_Dist_Sales_Summary.AsNoTracking().Where(q => q.bp_id == _DistributorID && q.User_ID == User_Id && q.ss_year == CurrentYear && (q.ss_type == "NAV" || q.ss_type == "SALES" || q.ss_type == "PO"));
                    var _LastYearSalesReport = dbContext.VW_Dist_Sales_Summary.AsNoTracking().Where(q => q.bp_id == _DistributorID && q.User_ID == User_Id && q.ss_year == LastYear && (q.ss_type == "NAV" || q.ss_type == "SALES"));
                    Response.Dist_Sale = new List<Dist_sale>();
                    // The grouping and summing run in SQL and produce one entry per ss_type that
                    // has current-year rows. A type with no rows is therefore absent from the list
                    // rather than present with 0. A null ss_Value counts as 0.
                    Response.Dist_Sale = _SalesReport.GroupBy(q => q.ss_type).Select(s => new Dist_sale()
                    {
                        Type = s.Key,
                        Value = s.Sum(q => q.ss_Value == null ? 0 : (decimal)q.ss_Value)
                    }).ToList();

                    // The record is looked up by bp_id only. If no row matches, Dist_Data stays
                    // the empty entity allocated earlier and the call still reports success.
                    var _data = dbContext.VW_BP_DIST.AsNoTracking().FirstOrDefault(q => q.bp_id == _DistributorID);
                    if (_data != null)
                    {
                        Response.Dist_Data.Address1 = _data.bp_add1;
                        Response.Dist_Data.Address2 = _data.bp_add2;
                        Response.Dist_Data.bp_pareto_flag = _data.bp_pareto_flag;
                        Response.Dist_Data.Distributor_id = _data.bp_id;
                        Response.Dist_Data.MobileNO = _data.bp_rmn;
                        Response.Dist_Data.Name = _data.bp_name;
                        Response.Dist_Data.NameType = _data.bp_name_type;
                        Response.Dist_Data.OwnerName = _data.bp_owner_name;
                        Response.Dist_Data.Phone2 = _data.bp_phone2;
                        Response.Dist_Data.State = _data.bp_state;
                        Response.Dist_Data.Distributor_id = _data.bp_id;
                        // A null birth date becomes an empty string. Otherwise Convert.ToString
                        // formats the value using the current culture, so the text depends on the
                        // server's culture settings.
                        Response.Dist_Data.DOB = _data.bp_owner_dob == null ? "" : Convert.ToString(_data.bp_owner_dob.Value);
                        Response.Dist_Data.PesticideLicense = _data.bp_pest_lic;
                        Response.Dist_Data.SuperDistributor = _data.bp_Super_Distributor;
                    }


                    ////Revenue - Current Year

                    List<DistOnlyMonthSplit> CY_Revenue = new List<DistOnlyMonthSplit>();
                    // The extra Where composes onto _SalesReport, and the grouping by ss_month
                    // runs in SQL. The result holds one total per month value present in the data,
                    // so months with no rows are simply missing from CY_Revenue when it is handed
                    // to getMonthWiseSale with its year.
                    CY_Revenue = (from p in _SalesReport.Where(q => q.ss_year == CurrentYear && q.ss_type.ToUpper() == "NAV")
                                          .GroupBy(q => new { q.ss_month })
                                  select new DistOnlyMonthSplit()
                                  {
                                      Month = p.Key.ss_month,
                                      Revenue = p.Sum(q => q.ss_Value == null ? 0 : (decimal)q.ss_Value)
                                  }).ToList();

                    Response.MonthOnly._MonthOnlyRevenueCurrentYear = getMonthWiseSale(CY_Revenue, CurrentYear);
                    ////Revenue - Last Year

                    List<DistOnlyMonthSplit> LY_Revenue = new List<DistOnlyMonthSplit>();
                    // This is built from the previous-year summary query and has the same shape as
                    // CY_Revenue, with null values counted as 0.
                    LY_Revenue = (from p in _LastYearSalesReport.Where(q => q.ss_year == LastYear && q.ss_type.ToUpper() == "NAV")
                                           .GroupBy(q => new { q.ss_month })
                                  select new DistOnlyMonthSplit()
                                  {
                                      Month = p.Key.ss_month,
                                      Revenue = p.Sum(q => q.ss_Value == null ? 0 : (decimal)q.ss_Value)
                                  }).ToList();
                    Response.MonthOnly._MonthOnlyRevenuePreviousYear = getMonthWiseSale(LY_Revenue, LastYear);


                    //RC - Current Year

                    List<DistOnlyMonthSplit> CY_RC = new List<DistOnlyMonthSplit>();
                    // The "SALES" rows of the current-year summary give the RC month-only series,
                    // grouped by ss_month in the database.
                    CY_RC = (from p in _SalesReport.Where(q => q.ss_year == CurrentYear && q.ss_type.ToUpper() == "SALES")
                                           .GroupBy(q => new { q.ss_month })
                             select new DistOnlyMonthSplit()
                             {
                                 Month = p.Key.ss_month,
                                 Revenue = p.Sum(q => q.ss_Value == null ? 0 : (decimal)q.ss_Value)
                             }).ToList();

                    Response.MonthOnly._MonthOnlyRCCurrentYear = getMonthWiseSale(CY_RC, CurrentYear);
                    //RC - Last Year

                    List<DistOnlyMonthSplit> LY_RC = new List<DistOnlyMonthSplit>();
                    // The "SALES" rows of the previous-year summary give the previous-year RC
                    // month-only series.
                    LY_RC = (from p in _LastYearSalesReport.Where(q => q.ss_year == LastYear && q.ss_type.ToUpper() == "SALES")
                                          .GroupBy(q => new { q.ss_month })
                             select new DistOnlyMonthSplit()
                             {
                                 Month = p.Key.ss_month,
                                 Revenue = p.Sum(q => q.ss_Value == null ? 0 : (decimal)q.ss_Value)
                             }).ToList();

                    Response.MonthOnly._MonthOnlyRCPreviousYear = getMonthWiseSale(LY_RC, LastYear);


                    // The status fields are set only after every query and mapping above has
                    // finished. A failure part-way therefore never leaves IsStatus true.
                    response.IsStatus = true;
                    response.Response = Response;
                    response.ResponseCode = ResponseCode.Success;
                    response.ResponseMessage = "Success";

                }
            }
            catch (Exception Ex)
            {
                // Any failure inside the try discards the partly built payload. ResponseMessage
                // carries Ex.ToString(), which includes the exception type, message and stack
                // trace.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.Exception;
                response.ResponseMessage = Ex.ToString();
                response.Response = null;
            }
            // This point is reached on both paths. Callers must check IsStatus or ResponseCode
            // before reading Response, which is null after an exception.
            return response;
        }
    }
}
