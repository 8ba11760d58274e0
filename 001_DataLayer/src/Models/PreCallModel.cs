/*
 * Builds a retailer's pre-call dashboard and a separate points statement from database views
 * reached through RC_MobileEntities. GetPreCallDetails runs its queries in sequence inside one
 * context: year-to-date and same-month sales growth, product revenue splits, month-by-month
 * revenue, points, complaints, distributor, contacts and profile. It then places the pieces on a
 * PreCallSection. Both public methods get points from GetRetailerPointDetailsAsPerLOB, which
 * merges per-bucket view rows, a remote balance call per loyalty card and a stored procedure
 * result. GetMonthTillDate supplies the upper-case month names used for year-to-date filters, and
 * getRevenues pivots per-month rows into one object with twelve month slots. Results are wrapped
 * in ClientResponse; an exception that escapes becomes an Error response carrying the exception
 * text.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Web;
using System.Data;
using System.Globalization;
using RalteVio.Entities.ServiceEntities;
using RalteVio.Entities.Enums;


namespace DataLayer.Models
{
    /// <summary>
    /// Holds no fields; every method creates its own RC_MobileEntities context, so calls do not
    /// share state.
    /// </summary>
    public class PreCallModel
    {

        #region PreCall
        /// <summary>
        /// RetailerID is matched against bp_id (or RetailerId/RetailerID) in every view queried.
        /// Notifications are read for User_Id only when isNotificationRequired is 1. Any exception
        /// not caught by the two inner catch blocks yields IsStatus false, ResponseCode.Error, the
        /// exception text as the message and a null Response.
        /// </summary>
        public ClientResponse<PreCallSection> GetPreCallDetails(string RetailerID, int isNotificationRequired, long User_Id)
        {
            #region Declaration 
            ClientResponse<PreCallSection> res = new ClientResponse<PreCallSection>();
            // Every member is given an empty instance up front. Notification is filled with
            // AddRange and RetailerDetails is filled field by field, so both must exist before
            // those steps run. Most other members are replaced near the end.
            PreCallSection precallInfo = new PreCallSection();
            // Starts with default values; the later checks for CurrentYear == 0 and
            // CurrentYearMonthName == null rely on these defaults to detect "no data found".
            RcOverAllGrowth1 rcAllGrwth1 = new RcOverAllGrowth1();
            ProductWiseSplit productsplit = new ProductWiseSplit();
            precallInfo.ProductwiseSplitList = new List<ProductRevenue>();
            precallInfo.ProductwiseSplitList1 = new ProductSplitEntity();
            precallInfo.ProductList = new List<ProductSplit2014vs2013>();
            precallInfo.RcOverAllGrowthList = new RcOverAllGrowth1();
            precallInfo.BiggestMonthList = new BiggestMonth();
            precallInfo.DistributorList = new DistibutorEntity();
            precallInfo.SalesEntryList = new SalesEntity();
            precallInfo.MarketIgnitionTeamList = new MarketIgnitionEntity();
            precallInfo.AreaMarketingManagerList = new AreaMarketingEntity();
            precallInfo.RetailerPointList = new RetailerPointEntity();
            precallInfo.pointDetailProperty = new PointDetailProperty();
            precallInfo.IntractionComplaintsList = new IntractionComplaintsEntity();
            precallInfo.Notification = new List<NotificationEntity>();
            precallInfo.RetailerDetails = new RetailerEntity();
            #endregion
            try
            {
                using (RC_MobileEntities Entity = new RC_MobileEntities())
                {
                    #region  Notification

                    // Any value other than 1 leaves Notification as an empty list.
                    if (isNotificationRequired == 1)
                    {
                        // A failure here is swallowed so the rest of the dashboard still builds.
                        // Because ToList runs before AddRange, a failed query adds nothing rather
                        // than a partial list.
                        try
                        {
                            // The query only runs when AsEnumerable is enumerated inside AddRange.
                            // The date is turned into text with the current culture's default
                            // format.
                            var NotificaitonRes = Entity.WV_Notifications.AsNoTracking().Where(q => q.User_ID == User_Id);
                            precallInfo.Notification.AddRange(NotificaitonRes.AsEnumerable().Select(n => new NotificationEntity()
                            {
                                Message = n.Notifications,
                                NotificationDateTime = n.Notification_Datetime.ToString(),
                                Title = n.Notification_type,
                                Type = n.Notification_type,
                            }).ToList());
                        }
                        catch
                        {
                        }

                    }
                    #endregion

                    #region RC Overall Growth
                    // Applies in seconds to every later command on this context. The notification
                    // query above ran with the default timeout.
                    Entity.Database.CommandTimeout = 10000;

                    int _currentYear = Convert.ToInt32(DateTime.Now.Year);
                    int _LastYear = Convert.ToInt32(DateTime.Now.Year) - 1;
                    // Holds one entry per month from January to the current month. In April, for
                    // example, it holds JAN, FEB, MAR, APR. Only rows whose ss_month equals one of
                    // these strings are summed.
                    string[] _months = GetMonthTillDate();


                    // Groups by ss_year across every year present. Each group sums ss_Value over
                    // the months in _months. Only the current and last year are read in the loop
                    // below; other years are ignored.
                    var yearGroups = from row in Entity.VW_Sales_Summary.AsNoTracking()
                                     where row.bp_id == RetailerID
                                     && _months.Contains(row.ss_month)
                                     group row by row.ss_year into grp
                                     select new { Year = grp.Key, YTD = grp.Sum(row => row.ss_Value) };
                    foreach (var item in yearGroups.ToList())
                    {
                        // A year whose sum is null leaves its fields at defaults, which the checks
                        // after the percentage treat as missing.
                        if (item.YTD != null && item.Year == DateTime.Now.Year)
                        {
                            rcAllGrwth1.CurrentYear = item.Year.Value;
                            rcAllGrwth1.CurrentYearGrowth = item.YTD.Value;
                        }
                        else if (item.YTD != null && item.Year == DateTime.Now.Year - 1)
                        {
                            rcAllGrwth1.PreviousYear = item.Year.Value;
                            rcAllGrwth1.PreviousYearGrowth = item.YTD.Value;
                        }

                    }



                    #region New

                    // Example: current 150, previous 120 gives (30 / 120) * 100 = 25. A zero
                    // previous value divides by 1 instead, so current 150 with previous 0 gives
                    // 15000 unless a reset below applies. Math.Abs keeps the sign from the
                    // difference. Math.Round with 0 digits uses banker's rounding by default.
                    rcAllGrwth1.YearlyGrowthPercentage = Math.Round(((rcAllGrwth1.CurrentYearGrowth - rcAllGrwth1.PreviousYearGrowth) / Math.Abs(rcAllGrwth1.PreviousYearGrowth == 0 ? 1 : rcAllGrwth1.PreviousYearGrowth)) * 100, 0);
                    // CurrentYear is still 0 only when no current-year group with a non-null sum
                    // was found. The year then comes from the clock and the percentage is forced
                    // to 0.
                    if (rcAllGrwth1.CurrentYear == 0)
                    {
                        rcAllGrwth1.CurrentYear = DateTime.Now.Year;
                        rcAllGrwth1.YearlyGrowthPercentage = 0;
                    }

                    // Same fallback for the previous year. This resets the percentage when last
                    // year has no data, but not when last year summed to exactly 0.
                    if (rcAllGrwth1.PreviousYear == 0)
                    {
                        rcAllGrwth1.PreviousYear = DateTime.Now.Year - 1;
                        rcAllGrwth1.YearlyGrowthPercentage = 0;
                    }

                    #endregion

                    // Formatted with the current culture and not upper-cased, unlike the names
                    // from GetMonthTillDate and dt below.
                    var CurrentYearMonth = string.Format("{0:MMM}", System.DateTime.Now);

                    // Takes only the current calendar month, grouped by year. Inside a group every
                    // row has the same year, so at most one of YTMSum and LYYTMSum has rows to
                    // sum. The other is computed over no rows and comes back null from the
                    // database, which the != null checks in the loop use to skip it.
                    var grp1 = from foo in Entity.VW_Sales_Summary.AsNoTracking()
                               where foo.bp_id == RetailerID &&
                               foo.ss_month == CurrentYearMonth
                               group foo by foo.ss_year into g
                               select new
                               {
                                   Date = g.Key,
                                   YTM = _currentYear,
                                   CurrentYearmonthName = CurrentYearMonth,
                                   PreviousYearMonthName = CurrentYearMonth,
                                   LYTM = _LastYear,
                                   YTMSum = g.Where(x => x.ss_year == _currentYear).Sum(x => x.ss_Value == null ? 0 : x.ss_Value),
                                   LYYTMSum = g.Where(x => x.ss_year == _LastYear).Sum(x => x.ss_Value == null ? 0 : x.ss_Value)
                               };


                    // Groups arrive in no set order. The null checks decide which fields each
                    // group fills, so the order does not change the result.
                    foreach (var item in grp1.ToList())
                    {
                        if (item.YTMSum != null)
                        {

                            // This stores the year value (YTM), not a month number.
                            rcAllGrwth1.CurrentYearMonth = item.YTM;
                            rcAllGrwth1.CurrentMonthGrowth = item.YTMSum.Value;
                        }
                        if (item.LYYTMSum != null)
                        {

                            rcAllGrwth1.PreviousYearMonth = item.LYTM;
                            rcAllGrwth1.PreviousMonthGrowth = item.LYYTMSum.Value;

                            // Both month names are set only when a last-year row exists for this
                            // month. Otherwise the fallbacks below fill them from dt.
                            rcAllGrwth1.PreviousYearMonthName = item.PreviousYearMonthName;
                            rcAllGrwth1.CurrentYearMonthName = item.CurrentYearmonthName;

                        }
                    }

                    var DT = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                    // Uses the invariant culture so the abbreviation is English whatever the
                    // server culture, then upper-cases it. In April, for example, dt is "APR".
                    string dt = DT.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);
                    dt = dt.Substring(0, 3).ToUpper();



                    #region New

                    // Same formula as the yearly figure. Example: current 40, previous 50 gives
                    // (-10 / 50) * 100 = -20.
                    rcAllGrwth1.MonthlyGrowthPercentage = Math.Round(((rcAllGrwth1.CurrentMonthGrowth - rcAllGrwth1.PreviousMonthGrowth) / Math.Abs(rcAllGrwth1.PreviousMonthGrowth == 0 ? 1 : rcAllGrwth1.PreviousMonthGrowth)) * 100, 0);
                    // This branch runs when no last-year row for this month exists.
                    // CurrentYearMonth then gets the month number, for example 4, whereas the
                    // query path above stores the year in it.
                    if (rcAllGrwth1.CurrentYearMonthName == null)
                    {

                        rcAllGrwth1.CurrentYearMonth = DateTime.Now.Month;
                        rcAllGrwth1.CurrentYearMonthName = dt;
                        rcAllGrwth1.MonthlyGrowthPercentage = 0;
                    }

                    // Zero current sales would give -100 against any positive base, for example 0
                    // vs 50. This check reports 0 instead.
                    if (rcAllGrwth1.CurrentMonthGrowth == 0)
                    {
                        rcAllGrwth1.MonthlyGrowthPercentage = 0;
                    }

                    // A zero base would otherwise give current * 100 because of the divide-by-1
                    // substitution. This check reports 0 instead.
                    if (rcAllGrwth1.PreviousMonthGrowth == 0)
                    {
                        rcAllGrwth1.MonthlyGrowthPercentage = 0;
                    }

                    if (rcAllGrwth1.PreviousYearMonthName == null)
                    {
                        rcAllGrwth1.PreviousYearMonth = DateTime.Now.Month;
                        rcAllGrwth1.PreviousYearMonthName = dt;
                    }

                    #endregion


                    #endregion

                    #region Product split
                    // Gives last year's full revenue per product name, joining detail rows to
                    // products by prod_id. No sd_type filter is applied. The list becomes the
                    // "Full" series added near the end.
                    var grp3 = (from T1 in Entity.VW_Sales_Detail.AsNoTracking()
                                join T2 in Entity.VW_Product.AsNoTracking()
                                on T1.prod_id equals T2.prod_id
                                where T1.bp_id == RetailerID && T1.sd_year == _LastYear
                                group T1 by T2.prod_name into odg
                                select new
                                {
                                    Product_Name = odg.Key,
                                    revenue = odg.Sum(x => x.sd_revenue)

                                });
                    var productList = new List<ProductWiseSplitEntity>();
                    productList.AddRange(
                        grp3.AsEnumerable().Select(y => new ProductWiseSplitEntity
                        {
                            Product_Name = y.Product_Name,
                            Revenue = y.revenue,
                        }).ToList());
                    #endregion

                    #region ProductWise split jan-dec

                    // Same January-to-current-month names as _months, so last year is compared
                    // over the same span of months as this year.
                    string[] _ytdmonths = GetMonthTillDate();
                    var CurrentMonth = string.Format("{0:MMM}", System.DateTime.Now).ToString();
                    // Gives last year's revenue per product, restricted to January through the
                    // current month. The CurrentMonth value is projected but not copied into the
                    // entities below.
                    var ytdPreviousYear = (from T1 in Entity.VW_Sales_Detail.AsNoTracking()
                                           join T2 in Entity.VW_Product.AsNoTracking()
                                           on T1.prod_id equals T2.prod_id
                                           where T1.bp_id == RetailerID
                                           && T1.sd_year == _LastYear && _ytdmonths.Contains(T1.sd_month)
                                           group T1 by T2.prod_name into odg1
                                           select new
                                           {
                                               Product_Name = odg1.Key,
                                               revenue = odg1.Sum(x => x.sd_revenue),
                                               CurrentMonth = CurrentMonth
                                           });
                    var pastMonth = new List<ProductWiseSplitEntity>();
                    pastMonth.AddRange(
                        ytdPreviousYear.Select(y => new ProductWiseSplitEntity
                        {
                            Product_Name = y.Product_Name,
                            Revenue = y.revenue,
                        }).ToList().AsEnumerable());

                    var CurrentYearMonth1 = string.Format("{0:MMM}", System.DateTime.Now);
                    // Gives current-year revenue per product with no month filter, covering all
                    // current-year rows present. It becomes the current "YTD" series.
                    var ytdCurrentYear = (from T1 in Entity.VW_Sales_Detail.AsNoTracking()
                                          join T2 in Entity.VW_Product.AsNoTracking()
                                          on T1.prod_id equals T2.prod_id
                                          where T1.bp_id == RetailerID
                                          && T1.sd_year == _currentYear
                                          group T1 by T2.prod_name into odg2
                                          select new
                                          {
                                              Product_Name = odg2.Key,
                                              revenue = odg2.Sum(x => x.sd_revenue)

                                          });

                    var currentMonth = new List<ProductWiseSplitEntity>();
                    currentMonth.AddRange(
                        ytdCurrentYear.AsEnumerable().Select(y => new ProductWiseSplitEntity
                        {
                            Product_Name = y.Product_Name,
                            Revenue = y.revenue,
                        }).ToList());

                    var BiggestMonth = new BiggestMonth();
                    // Gives per-month revenue for the current year, counting only rows with
                    // sd_type "sales". A null revenue is counted as 0 and cast to double. Month is
                    // taken from the group's first row, so it equals the grouping key.
                    var BiggestMonthCurrentYear = (from foo in Entity.VW_Sales_Detail.AsNoTracking()
                                                   where foo.bp_id == RetailerID
                                                   && foo.sd_type == "sales"
                                                   && foo.sd_year == _currentYear                                                  
                                                   group foo by foo.sd_month into g
                                                   select new
                                                   {
                                                       Date = g.Key,
                                                       Month = g.FirstOrDefault().sd_month,
                                                       YTM = _currentYear,
                                                       LYTM = _LastYear,
                                                       YTMSum = g.Sum(x => x.sd_revenue==null?0:(double)x.sd_revenue),

                                                   });

                    var BiggestMonth1 = new List<BiggestMonthEntity>();

                    // The query runs when AsEnumerable is enumerated. Each row becomes one
                    // BiggestMonthEntity for getRevenues to place by month name.
                    BiggestMonth1.AddRange(BiggestMonthCurrentYear.AsEnumerable().Select(y => new BiggestMonthEntity
                    {

                        _Year = y.YTM,
                        _Month = y.Month,
                        _Revenue = y.YTMSum == null ? 0 : y.YTMSum
                    }).ToList());

                    // getRevenues does not set a year, so _year is assigned right after it.
                    BiggestMonth.BiggestMonthCurrentYear = getRevenues(BiggestMonth1);
                    BiggestMonth.BiggestMonthCurrentYear._year = _currentYear;


                    // Same as the current-year query but for last year. YTM still carries the
                    // current year into _Year, which getRevenues ignores; the result's _year is
                    // set to _LastYear below.
                    var BiggestMonthPreviousYear = (from foo in Entity.VW_Sales_Detail.AsNoTracking()
                                                    where foo.bp_id == RetailerID
                                                    && foo.sd_type == "sales"
                                                    && foo.sd_year == _LastYear
                                                    group foo by foo.sd_month into g
                                                    select new
                                                    {
                                                        Date = g.Key,
                                                        YTM = _currentYear,
                                                        LYTM = _LastYear,
                                                        month = g.FirstOrDefault().sd_month,
                                                        YTMSum = g.Sum(x => x.sd_revenue==null?0:(double)x.sd_revenue),

                                                    });

                    var BiggestMonth2 = new List<BiggestMonthEntity>();
                    BiggestMonth2.AddRange(BiggestMonthPreviousYear.ToList().AsEnumerable().Select(y => new BiggestMonthEntity
                    {

                        _Year = y.YTM,
                        _Month = y.month,
                        _Revenue = y.YTMSum == null ? 0 : y.YTMSum
                    }));
                    BiggestMonth.BiggestMonthPreviousYear = getRevenues(BiggestMonth2);
                    BiggestMonth.BiggestMonthPreviousYear._year = _LastYear;

                    #endregion

                    #region Retailer point
                    // When VW_Points has several rows for the retailer, the last one enumerated
                    // wins; with none, the fields keep their defaults. A null pts_prov makes
                    // .Value throw, and the outer catch turns that into an Error response.
                    RetailerPointEntity retailerpoints = new RetailerPointEntity();
                    var retailerpointsdetail = Entity.VW_Points.AsNoTracking().Where(q => q.bp_id == RetailerID);
                    foreach (var vPoints in retailerpointsdetail.AsEnumerable())
                    {
                        retailerpoints.Provisional_Point = vPoints.pts_prov.Value;
                        retailerpoints.Eligible_For = vPoints.pts_item_eligiblefor;
                        retailerpoints.Wishlist = vPoints.pts_item_wishlist;
                    }
                    // Totals below add the cp, seed and roots buckets. Example: cp earnPoints 100,
                    // seed 50 and roots 25 give Raltevio 175. Point_Balance adds the three remote
                    // balances after converting each to decimal.
                    precallInfo.pointDetailProperty = GetRetailerPointDetailsAsPerLOB(RetailerID);
                    if (precallInfo != null && precallInfo.pointDetailProperty != null)
                    {
                        retailerpoints.Raltevio = (precallInfo.pointDetailProperty.cp.earnPoints + precallInfo.pointDetailProperty.seed.earnPoints + precallInfo.pointDetailProperty.roots.earnPoints);

                        retailerpoints.Network = (precallInfo.pointDetailProperty.cp.POS + precallInfo.pointDetailProperty.seed.POS + precallInfo.pointDetailProperty.roots.POS);
                        retailerpoints.Reedeemed = (precallInfo.pointDetailProperty.cp.redeemedPoints + precallInfo.pointDetailProperty.seed.redeemedPoints + precallInfo.pointDetailProperty.roots.redeemedPoints);
                        retailerpoints.Total = (precallInfo.pointDetailProperty.cp.availableBalance + precallInfo.pointDetailProperty.seed.availableBalance + precallInfo.pointDetailProperty.roots.availableBalance);
                        retailerpoints.Point_Balance = Convert.ToDecimal(precallInfo.pointDetailProperty.cp.apiBalance) + Convert.ToDecimal(precallInfo.pointDetailProperty.seed.apiBalance) + Convert.ToDecimal(precallInfo.pointDetailProperty.roots.apiBalance);
                        // Gives the unpadded day, the month abbreviation in the current culture
                        // and the year, separated by spaces.
                        retailerpoints.AS_On_Date = DateTime.Now.Day.ToString() + " " + DateTime.Now.ToString("MMM") + " " + DateTime.Now.Year.ToString();
                    }
                    // If several rows match, the last one enumerated sets
                    // Point_Balance_In_Network.
                    var retailerpoints1 = Entity.VW_RetailerPointsDetails.AsNoTracking().Where(q => q.RetailerID == RetailerID);
                    foreach (var vPoints in retailerpoints1.AsEnumerable())
                    {
                        retailerpoints.Point_Balance_In_Network = vPoints.BalancePoints;
                    }
                    #endregion


                    #region retailer Interaction and Complaints
                    // This is a query object, not a result. Each Count and the OrderByDescending
                    // below runs its own database query.
                    var InteractionCpmplaints = Entity.VW_Precall_IntComp.AsNoTracking().Where(q => q.bp_id == RetailerID);
                    IntractionComplaintsEntity intcomp = new IntractionComplaintsEntity();
                    if (InteractionCpmplaints != null && InteractionCpmplaints.Count() > 0)
                    {
                        // PendingComplaints is the count of all matching rows, while the
                        // interaction fields come from the row with the latest
                        // Last_Interaction_date.
                        var LastInt = InteractionCpmplaints.OrderByDescending(i => i.Last_Interaction_date).FirstOrDefault();
                        intcomp.PendingComplaints = InteractionCpmplaints.Count();
                        intcomp.Intractedwith = LastInt.Last_Interacted_with;
                        intcomp.LastIntractionDate = Convert.ToString(LastInt.Last_Interaction_date);
                    }
                    #endregion


                    #region Retailer details
                    //Distributor
                    var distributorInfo = (from T1 in Entity.VW_BP_DIST.AsNoTracking()
                                           join T2 in Entity.VW_BP_Mapping.AsNoTracking() on T1.bp_id equals T2.parent_bp_id
                                           where T2.bp_id == RetailerID
                                           select new
                                           {
                                               Name = T1.bp_name,
                                               OwnerName = T1.bp_owner_name,
                                               Address = T1.bp_add1,
                                               Phone = T1.bp_rmn
                                           });
                    DistibutorEntity DistInfo = new DistibutorEntity();


                    foreach (var item in distributorInfo)
                    {

                        DistInfo.Firm_Name = (item.Name != null ? item.Name : "");
                        DistInfo.Owner_Name = (item.OwnerName != null ? item.OwnerName : "");
                        DistInfo.Address = (item.Address != null ? item.Address : "");
                        DistInfo.Phone = (item.Phone != null ? item.Phone : "");
                    }


                    //Data entry and validation
                    SalesEntity DataTrackInfo = new SalesEntity();
                    var SalesInfo = Entity.VW_Sales_Validation.AsNoTracking().Where(q => q.bp_id == RetailerID);

                    foreach (var item in SalesInfo)
                    {
                        // Writes the full month name followed directly by the four-digit year with
                        // no separator. A missing date becomes an empty string. The last row
                        // enumerated wins.
                        DataTrackInfo.DataEnteredTill = item.sales_entered_till_dt.HasValue ? item.sales_entered_till_dt.Value.ToString("MMMM") + item.sales_entered_till_dt.Value.Year.ToString() : "";
                        DataTrackInfo.DataVarifiedTill = item.sales_validated_dt.HasValue ? item.sales_validated_dt.Value.ToString("MMMM") + item.sales_validated_dt.Value.Year.ToString() : "";
                        DataTrackInfo.TobeVarifiedBy = item.sales_validated_by != null ? item.sales_validated_by : "";
                    }

                    // market enginatioion Team
                    var marketIgnitionTeam = (from L in Entity.VW_Login_Master.AsNoTracking()
                                              join M in Entity.VW_Marketing_orgn.AsNoTracking() on L.RC_Emp_ID equals M.mktg_exec
                                              where M.bp_id == RetailerID
                                              select new
                                              {
                                                  emp_name = L.emp_name,
                                                  emp_mobile_no = L.emp_mobile_no
                                              });

                    MarketIgnitionEntity marketteam = new MarketIgnitionEntity();

                    foreach (var item in marketIgnitionTeam)
                    {
                        marketteam.Name = (item.emp_name != null ? item.emp_name : "");
                        marketteam.Phone = (item.emp_mobile_no != null ? item.emp_mobile_no : "");

                    }

                    //Area Markeing team
                    var AreaMarket = Entity.VW_Marketing_orgn.AsNoTracking().AsEnumerable().Join(
                                              Entity.VW_Login_Master.AsNoTracking().AsEnumerable(),
                                              Markting => Markting.mktg_mgr,
                                              Login => Login.RC_Emp_ID.ToString(),
                                              (Markting, Login) => new { Markting, Login })
                                              .Where(c => c.Markting.bp_id == RetailerID).Select(c => new
                                              {
                                                  emp_name = c.Login.emp_name,
                                                  emp_mobile_no = c.Login.emp_mobile_no
                                              });

                    AreaMarketingEntity AreaManager = new AreaMarketingEntity();


                    foreach (var item in AreaMarket)
                    {
                        AreaManager.Name = (item.emp_name != null ? item.emp_name : "");
                        AreaManager.Phone = (item.emp_mobile_no != null ? item.emp_mobile_no : "");
                        // The same AreaManager object is assigned again near the end, so this
                        // assignment does not change the result.
                        precallInfo.AreaMarketingManagerList = AreaManager;
                    }


                    #endregion

                    #region Product split current vs previous year
                    var productSplitList = new List<ProductSplit2014vs2013>();
                    int Cyear = DateTime.Now.Year;
                    int Pyear = DateTime.Now.Year - 1;

                    // Like the previous-year query below, this has no month filter, so the two
                    // lists compare whole-year totals per product name.
                    var currentYearProducts = (from T1 in Entity.VW_Sales_Detail.AsNoTracking()
                                               join T2 in Entity.VW_Product.AsNoTracking()
                                               on T1.prod_id equals T2.prod_id
                                               where T1.sd_year == Cyear && T1.bp_id == RetailerID
                                               group T1 by T2.prod_name into odg2
                                               select new
                                               {
                                                   Product_Name = odg2.Key,
                                                   CurrentYearrevenue = odg2.Sum(x => x.sd_revenue)
                                               });

                    var previousYearProducts = (from T1 in Entity.VW_Sales_Detail.AsNoTracking()
                                                join T2 in Entity.VW_Product.AsNoTracking()
                                                on T1.prod_id equals T2.prod_id
                                                where T1.sd_year == Pyear && T1.bp_id == RetailerID
                                                group T1 by T2.prod_name into odg2
                                                select new
                                                {
                                                    Product_Name = odg2.Key,
                                                    PreviousYearrevenue = odg2.Sum(x => x.sd_revenue)
                                                });

                    // The outer loop walks whichever year has more product names. A product that
                    // appears only in the shorter list is added afterwards. Each inner foreach runs its
                    // query against the database again.
                    if (currentYearProducts.Count() >= previousYearProducts.Count())
                    {
                        foreach (var current in currentYearProducts)
                        {
                            bool isMatched = false;
                            foreach (var previous in previousYearProducts)
                            {
                                if (current.Product_Name == previous.Product_Name)
                                {
                                    ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                                    prodSplit.ProductName = current.Product_Name;
                                    prodSplit.currentYearRevenue = current.CurrentYearrevenue;
                                    prodSplit.PreviousYearRevenue = previous.PreviousYearrevenue;
                                    productSplitList.Add(prodSplit);
                                    isMatched = true;
                                    break;
                                }
                            }
                            if (!isMatched)
                            {
                                ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                                prodSplit.ProductName = current.Product_Name;
                                prodSplit.currentYearRevenue = current.CurrentYearrevenue;
                                prodSplit.PreviousYearRevenue = 0;
                                productSplitList.Add(prodSplit);
                            }
                        }
                    }
                    else
                    {
                        foreach (var previous in previousYearProducts)
                        {
                            bool isMatched = false;
                            foreach (var current in currentYearProducts)
                            {
                                if (current.Product_Name == previous.Product_Name)
                                {
                                    ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                                    prodSplit.ProductName = previous.Product_Name;
                                    prodSplit.currentYearRevenue = current.CurrentYearrevenue;
                                    prodSplit.PreviousYearRevenue = previous.PreviousYearrevenue;
                                    productSplitList.Add(prodSplit);
                                    isMatched = true;
                                    break;
                                }
                            }
                            if (!isMatched)
                            {
                                ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                                prodSplit.ProductName = previous.Product_Name;
                                prodSplit.currentYearRevenue = 0;
                                prodSplit.PreviousYearRevenue = previous.PreviousYearrevenue;
                                productSplitList.Add(prodSplit);
                            }
                        }
                    }
                    // Example: current {A, B} and previous {B, C}. The outer loop over current
                    // adds A (previous 0) and B (both values). C is missing at that point, and the
                    // previous-year pass below adds it with current 0. The Any check stops a name
                    // from being added twice.
                    foreach (var current in currentYearProducts)
                    {
                        if (!productSplitList.Any(p => p.ProductName == current.Product_Name))
                        {
                            ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                            prodSplit.ProductName = current.Product_Name;
                            prodSplit.currentYearRevenue = current.CurrentYearrevenue;
                            prodSplit.PreviousYearRevenue = 0;
                            productSplitList.Add(prodSplit);
                        }
                    }
                    foreach (var previous in previousYearProducts)
                    {
                        if (!productSplitList.Any(p => p.ProductName == previous.Product_Name))
                        {
                            ProductSplit2014vs2013 prodSplit = new ProductSplit2014vs2013();
                            prodSplit.ProductName = previous.Product_Name;
                            prodSplit.currentYearRevenue = 0;
                            prodSplit.PreviousYearRevenue = previous.PreviousYearrevenue;
                            productSplitList.Add(prodSplit);
                        }
                    }
                    #endregion

                    #region New Code

                    {
                        // Any exception in this block is swallowed. When no retailer row exists,
                        // FirstOrDefault returns null and the first field access throws, leaving
                        // RetailerDetails with whatever fields were already set.
                        VW_BP_RET retailerDetails = null;
                         
                        try 
                        {
                            retailerDetails = Entity.VW_BP_RET.AsNoTracking().Where(q => q.bp_id == RetailerID).FirstOrDefault();

                            precallInfo.RetailerDetails._User_Id = Convert.ToInt64(retailerDetails.User_Id);
                            precallInfo.RetailerDetails._bp_id = retailerDetails.bp_id;
                            precallInfo.RetailerDetails._bp_owner_name = retailerDetails.bp_owner_name; 
                            precallInfo.RetailerDetails._bp_name = retailerDetails.bp_name;
                            precallInfo.RetailerDetails._bp_name_type = retailerDetails.bp_name_type; 
                            precallInfo.RetailerDetails._bp_loyalty_id = retailerDetails.bp_loyalty_id; 
                            precallInfo.RetailerDetails._bp_loyalty_card_type = retailerDetails.bp_loyalty_card_type;
                            precallInfo.RetailerDetails._bp_add1 = retailerDetails.bp_add1; 
                            precallInfo.RetailerDetails._bp_add2 = retailerDetails.bp_add2; 
                            precallInfo.RetailerDetails._bp_state = retailerDetails.bp_state;
                            precallInfo.RetailerDetails._bp_rmn = retailerDetails.bp_rmn; 
                            precallInfo.RetailerDetails._bp_phone2 = retailerDetails.bp_phone2; 
                            precallInfo.RetailerDetails._bp_cat = retailerDetails.bp_cat; 
                            precallInfo.RetailerDetails._bp_pareto_flag = retailerDetails.bp_pareto_flag;
                            // Nullable dates become "yyyy-MM-dd" text or an empty string.
                            // _bp_qual_dt alone uses plain ToString, so its text follows the
                            // current culture.
                            precallInfo.RetailerDetails._bp_enroll_dt = retailerDetails.bp_enroll_dt.HasValue ? retailerDetails.bp_enroll_dt.Value.ToString("yyyy-MM-dd") : "";
                            precallInfo.RetailerDetails._bp_lasttrans_dt = retailerDetails.bp_lasttrans_dt.HasValue ? retailerDetails.bp_lasttrans_dt.Value.ToString("yyyy-MM-dd") : ""; 
                            precallInfo.RetailerDetails._bp_qual_dt = retailerDetails.bp_qual_dt.ToString();
                            precallInfo.RetailerDetails._bp_lastredeem_dt = retailerDetails.bp_lastredeem_dt.HasValue ? retailerDetails.bp_lastredeem_dt.Value.ToString("yyyy-MM-dd") : "";
                            precallInfo.RetailerDetails._bp_lati = retailerDetails.bp_lati; 
                            precallInfo.RetailerDetails._bp_long = retailerDetails.bp_long; 
                            precallInfo.RetailerDetails._bp_status = Convert.ToInt32(retailerDetails.bp_status); 
                            precallInfo.RetailerDetails._bp_data_entry_till = retailerDetails.bp_data_entry_till.HasValue ? retailerDetails.bp_data_entry_till.Value.ToString("yyyy-MM-dd") : "";
                            precallInfo.RetailerDetails._bp_data_verified_till = retailerDetails.bp_data_verified_till.HasValue ? retailerDetails.bp_data_verified_till.Value.ToString("yyyy-MM-dd") : "";
                            precallInfo.RetailerDetails._bp_Revenue_Classification = retailerDetails.bp_Revenue_Classification;  
 
                            // Picks the newest RETAILERPROFILE collateral URL by CreatedOn.
                            // coll_type is upper-cased before the comparison, so its case does not
                            // matter. The same query runs twice, once for the null test and once
                            // for the value, and an empty string is used when none exists.
                            precallInfo.RetailerDetails.ImageURl = Entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i=>i.CreatedOn).Where(q => q.bp_id == RetailerID && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() != null ? Entity.VW_bp_collaterals_ProfileImage.OrderByDescending(i => i.CreatedOn).Where(q => q.bp_id == RetailerID && q.coll_type.ToUpper() == "RETAILERPROFILE").Select(q => q.coll_url).FirstOrDefault() : "";
                        }
                        catch
                        {
                        }
                    }

                    #endregion
                    #region ProductSplit
                    ProductSplitEntity singleProduct = new ProductSplitEntity();

                    // Carries the merged per-product list together with the two years and the
                    // current month abbreviation for labelling.
                    singleProduct.CurrentYear = DateTime.Now.Year;
                    singleProduct.PreviousYear = DateTime.Now.Year - 1;
                    singleProduct.CurrentMonthName = string.Format("{0:MMM}", System.DateTime.Now);
                    singleProduct.Product = productSplitList;

                    if (SalesInfo != null)
                    {
                        productsplit = new ProductWiseSplit();
                        productsplit.Full2014 = new ProductRevenue();
                        ProductRevenue nYTDOct2014 = new ProductRevenue();
                        // The label is "YTD", the current-culture month abbreviation and the
                        // current year. This series holds currentMonth, the current-year
                        // per-product totals.
                        nYTDOct2014.name = "YTD " + string.Format("{0:MMM}", System.DateTime.Now) + " " + DateTime.Now.Year;
                        nYTDOct2014.revenues = currentMonth;
                        // The three series are added in order: current-year YTD, full last year,
                        // last-year YTD.
                        precallInfo.ProductwiseSplitList.Add(nYTDOct2014);

                        productsplit.Full2013 = new ProductRevenue();
                        ProductRevenue newProductRevenue = new ProductRevenue();
                        newProductRevenue.revenues = productList;
                        newProductRevenue.name = "Full " + (DateTime.Now.Year - 1);
                        precallInfo.ProductwiseSplitList.Add(newProductRevenue);

                        productsplit.Full2013 = new ProductRevenue();
                        ProductRevenue YTDOct2014 = new ProductRevenue();
                        productsplit.YTDOct2014 = new ProductRevenue();
                        YTDOct2014.revenues = pastMonth;
                        // This series uses the same month abbreviation but the previous year,
                        // paired with the January-to-current-month totals in pastMonth.
                        YTDOct2014.name = "YTD " + string.Format("{0:MMM}", System.DateTime.Now) + " " + (DateTime.Now.Year - 1);

                        precallInfo.ProductwiseSplitList.Add(YTDOct2014);
                        // This is where the collected sections replace the empty placeholders
                        // created at the top.
                        precallInfo.ProductwiseSplitList1 = singleProduct;
                        precallInfo.RcOverAllGrowthList = rcAllGrwth1;
                        precallInfo.ProductList = productSplitList;
                        precallInfo.BiggestMonthList = BiggestMonth;
                        precallInfo.SalesEntryList = DataTrackInfo;
                        precallInfo.MarketIgnitionTeamList = marketteam; 
                        precallInfo.DistributorList = DistInfo;
                        precallInfo.AreaMarketingManagerList = AreaManager;
                        precallInfo.RetailerPointList = retailerpoints;
                        precallInfo.IntractionComplaintsList = intcomp; 
                        
                        
                        res.IsStatus = true;
                        res.Response = precallInfo; 
                        res.ResponseCode = ResponseCode.Success;
                        res.ResponseMessage = "Success";
                    }
                    else
                    {
                        // This branch reports IsStatus true but a ResponseCode of UnAuthenticated
                        // with no payload.
                        res.IsStatus = true;
                        res.ResponseCode = ResponseCode.UnAuthenticated;
                        res.ResponseMessage = "Fail";
                        res.Response = null;
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.Error;
                // The full exception text, including the stack trace, is returned to the caller as
                // the message.
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }
            return res;
        }
        #endregion

        #region Move To 6 Screen
        /// <summary>
        /// Builds only the points part of the dashboard, with the same steps and totals as the
        /// retailer-point region of GetPreCallDetails. It also returns the per-bucket detail in
        /// pointDetailProperty. Any exception, including one from the remote balance calls, becomes
        /// an Error response.
        /// </summary>
        public ClientResponse<PointStatementEntity> GetRetailerPointStatement(string RetailerID)
        {
            ClientResponse<PointStatementEntity> res = new ClientResponse<PointStatementEntity>();
            PointStatementEntity pointStatement;
            RetailerPointEntity retailerpoints;
            IQueryable<VW_Points> retailerpointsdetail;
            IQueryable<VW_RetailerPointsDetails> retailerpointsdetail1;

            try
            { 
                pointStatement = new PointStatementEntity();
                using (RC_MobileEntities Entity = new RC_MobileEntities())
                { 
                    retailerpoints = new RetailerPointEntity();
                    retailerpointsdetail = Entity.VW_Points.AsNoTracking().Where(q => q.bp_id == RetailerID);
                    // The last VW_Points row enumerated wins, and a null pts_prov throws into the
                    // catch below.
                    foreach (var vPoints in retailerpointsdetail.AsEnumerable())
                    {
                        retailerpoints.Provisional_Point = vPoints.pts_prov.Value;
                        retailerpoints.Eligible_For = vPoints.pts_item_eligiblefor;
                        retailerpoints.Wishlist = vPoints.pts_item_wishlist;
                    }
                    pointStatement.pointDetailProperty = GetRetailerPointDetailsAsPerLOB(RetailerID);
                    if (pointStatement.pointDetailProperty != null)
                    {
                        // Adds the cp, seed and roots buckets, matching the totals computed in
                        // GetPreCallDetails.
                        retailerpoints.Raltevio = (pointStatement.pointDetailProperty.cp.earnPoints + pointStatement.pointDetailProperty.seed.earnPoints + pointStatement.pointDetailProperty.roots.earnPoints);
                        retailerpoints.Network = (pointStatement.pointDetailProperty.cp.POS + pointStatement.pointDetailProperty.seed.POS + pointStatement.pointDetailProperty.roots.POS);
                        retailerpoints.Reedeemed = (pointStatement.pointDetailProperty.cp.redeemedPoints + pointStatement.pointDetailProperty.seed.redeemedPoints + pointStatement.pointDetailProperty.roots.redeemedPoints);
                        retailerpoints.Total = (pointStatement.pointDetailProperty.cp.availableBalance + pointStatement.pointDetailProperty.seed.availableBalance + pointStatement.pointDetailProperty.roots.availableBalance);
                        retailerpoints.Point_Balance = Convert.ToDecimal(pointStatement.pointDetailProperty.cp.apiBalance) + Convert.ToDecimal(pointStatement.pointDetailProperty.seed.apiBalance) + Convert.ToDecimal(pointStatement.pointDetailProperty.roots.apiBalance);
                        retailerpoints.AS_On_Date = DateTime.Now.Day.ToString() + " " + DateTime.Now.ToString("MMM") + " " + DateTime.Now.Year.ToString();
                    }
                    retailerpointsdetail1 = Entity.VW_RetailerPointsDetails.AsNoTracking().Where(q => q.RetailerID == RetailerID);
                    foreach (var vPoints in retailerpointsdetail1.AsEnumerable())
                    {
                        // If several rows match, the last one enumerated sets
                        // Point_Balance_In_Network.
                        retailerpoints.Point_Balance_In_Network = vPoints.BalancePoints;
                    }
                    pointStatement.RetailerPointList = retailerpoints;

                    res.IsStatus = true;
                    res.Response = pointStatement;
                    res.ResponseCode = ResponseCode.Success;
                    res.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                res.IsStatus = false;
                res.ResponseCode = ResponseCode.Error;
                res.ResponseMessage = ex.ToString();
                res.Response = null; 
            } 
            return res; 
        }
        #endregion

        #region Get month till date

        /// <summary>
        /// Returns one name per month from January to the current month, so the array length runs
        /// from 1 to 12. In March, for example, it returns JAN, FEB, MAR. The invariant culture
        /// keeps the names English on any server, and the upper-casing matches the month strings
        /// used in the sales views.
        /// </summary>
        private string[] GetMonthTillDate()
        {
            DateTime Now = DateTime.Now;
            var len = Now.Month;
            string[] result = new string[len];
            for (int i = 1; i <= len; i++)
            {
                DateTime dt = new DateTime(Now.Year, i, 1);
                string s = dt.ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);
                result[i - 1] = s.Substring(0, 3).ToUpper();
            }

            return result;
        }
        #endregion

        #region Get biggest month revenue month revenue
        /// <summary>
        /// Places each entity's _Revenue into the slot for its three-letter month. The name is
        /// upper-cased first, so "Jan" and "JAN" both match. Months with no entity keep the slot's
        /// default value, and an unrecognised name is skipped. A second entity for the same month
        /// overwrites the first, and a null _Month throws. _Year is not read, so callers set the
        /// result's year themselves.
        /// </summary>
        private MonthWiseRevenue getRevenues(List<BiggestMonthEntity> BME)
        {
            MonthWiseRevenue MWR = new MonthWiseRevenue();
            foreach (BiggestMonthEntity obj in BME)
            {
                if (obj._Month.ToUpper() == "JAN")
                {
                    MWR._Jan = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "FEB")
                {
                    MWR._Feb = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "MAR")
                {
                    MWR._Mar = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "APR")
                {
                    MWR._Apr = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "MAY")
                {
                    MWR._May = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "JUN")
                {
                    MWR._Jun = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "JUL")
                {
                    MWR._Jul = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "AUG")
                {
                    MWR._Aug = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "SEP")
                {
                    MWR._Sep = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "OCT")
                {
                    MWR._Oct = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "NOV")
                {
                    MWR._Nov = obj._Revenue;
                }
                else if (obj._Month.ToUpper() == "DEC")
                {
                    MWR._Dec = obj._Revenue;
                }
            }
            return MWR;
        }
        #endregion

        #region Get Retailer point per lob
        /// <summary>
        /// Gathers points for three buckets in three stages: view rows keyed by TableName, remote
        /// balances per loyalty card, and a stored procedure summary into lanvolix. Exceptions are
        /// not caught here and pass to the caller's catch block.
        /// </summary>
        private PointDetailProperty GetRetailerPointDetailsAsPerLOB(string RetailerID)
        {
            PointDetailProperty PoinDetails = new PointDetailProperty();
            DataLayer.RC_MobileEntities dbentity = new DataLayer.RC_MobileEntities();
            var points = dbentity.VW_Retailer_Points_V2.AsNoTracking().Where(q => q.RetailerId == RetailerID);
            foreach (VW_Retailer_Points_V2 item in points.AsEnumerable())
            {
                // TableName "CP" and "SEED" are matched exactly, including case. Any other value,
                // including other casings, fills the roots bucket. Later rows for the same bucket
                // overwrite earlier ones.
                switch (item.TableName.ToString())
                {

                    case "CP":
                        // The CP bucket takes RaltevioPoints as earned. SEED uses
                        // Earn_Lanvolix_Seed and roots uses TotalAvailableLanvolix.
                        PoinDetails.cp.earnPoints = (Decimal)(item.RaltevioPoints);
                        // Each (Decimal) cast on a nullable column throws if that column is null.
                        PoinDetails.cp.redeemedPoints = (Decimal)(item.TotalBurnPoints);
                        PoinDetails.cp.POS = (Decimal)(item.NetWorkPoints);
                        PoinDetails.cp.availableBalance = (Decimal)(item.BalancePoints);
                        PoinDetails.cp.expiryPoints = (item.Points);
                        PoinDetails.cp.expiryDate = item.PointsExpiryDate.ToString();
                        PoinDetails.cp.BalanceTillDate = item.BalanceTill.ToString();
                        break;

                    case "SEED":
                        PoinDetails.seed.earnPoints = (decimal)item.Earn_Lanvolix_Seed;
                        PoinDetails.seed.redeemedPoints = (Decimal)(item.TotalBurnPoints);
                        PoinDetails.seed.POS = (Decimal)(item.NetWorkPoints);
                        PoinDetails.seed.availableBalance = (Decimal)(item.BalancePoints);
                        PoinDetails.seed.expiryPoints = (item.Points);
                        PoinDetails.seed.expiryDate = item.PointsExpiryDate.ToString();
                        PoinDetails.seed.BalanceTillDate = item.BalanceTill.ToString();
                        break;
                    default:
                        PoinDetails.roots.earnPoints = (decimal)item.TotalAvailableLanvolix;
                        PoinDetails.roots.redeemedPoints = (Decimal)(item.TotalBurnPoints);
                        PoinDetails.roots.POS = (Decimal)(item.NetWorkPoints);
                        PoinDetails.roots.availableBalance = (Decimal)(item.BalancePoints);
                        PoinDetails.roots.expiryPoints = (item.Points);
                        PoinDetails.roots.expiryDate = item.PointsExpiryDate.ToString();
                        PoinDetails.roots.BalanceTillDate = item.BalanceTill.ToString();
                        break; 
                } 
            }

            #region Api Retrive  Balance 
            
            
            // A single request object is reused for every card. Principal is attached through
            // authen before the loop, so updating Principal in the loop changes the request that
            // is sent.
            GetAccountBalanceRequest accountreq = new GetAccountBalanceRequest();
            PrincipalType Principal = new PrincipalType();
            AuthenticationType authen = new AuthenticationType();

            authen.Principal = Principal;
            accountreq.Authentication = authen;

            var retaileridentity = dbentity.VW_Retailer_CardPoints.AsNoTracking().Where(q => q.RetailerID == RetailerID);
            foreach (VW_Retailer_CardPoints item in retaileridentity.AsEnumerable())
            {
                // The classifier, card number and send flag are overwritten for each card row
                // before its balance call.
                Principal.PrincipalClassifier = item.PrincipalClassifier.ToString();
                accountreq.SendLoyCardNo = item.SendLoyCardNo.ToString();
                Principal.PrincipalValue = item.CardNo.ToString();
                switch (item.TableName.ToString())
                {

                    case "CP":
                        // Each card row makes its own remote call. The bucket is chosen by
                        // TableName in the same way as in the switch above, and a later card in
                        // the same bucket overwrites the earlier balance.
                        PoinDetails.cp.apiBalance = new PBAPIConsumption().InvokeGetAccountBalance(accountreq).AccountBalanceDetails.AvailablePointsAmount;
                        break;

                    case "SEED":
                        PoinDetails.seed.apiBalance = new PBAPIConsumption().InvokeGetAccountBalance(accountreq).AccountBalanceDetails.AvailablePointsAmount;
                        break;
                    default:
                        PoinDetails.roots.apiBalance = new PBAPIConsumption().InvokeGetAccountBalance(accountreq).AccountBalanceDetails.AvailablePointsAmount;
                        break;
                }
            }
             
            // Uses a separate context only for the stored procedure call.
            using (RC_MobileEntities entity = new RC_MobileEntities())
            {
                // SingleOrDefault throws if the procedure returns more than one row. With no rows,
                // lanvolix is left unset.
                var tableresult = entity.USP_GetLanvolixPointsDetail(RetailerID).AsEnumerable().SingleOrDefault();
                if (tableresult != null)
                {
                    // Every value is stored as text, so numbers and dates follow the current
                    // culture's default formatting.
                    LanvolixPointsDetails CP = new LanvolixPointsDetails
                    {
                        availableBalance = tableresult.AvailableBalance.ToString(),
                        BalanceTillDate = tableresult.CreatedDate.ToString(),
                        earnPoints = tableresult.EarnPoints.ToString(),
                        redeemedPointsPB = tableresult.PaybackRedeemedPoints.ToString(),
                        redeemedPointsQC = tableresult.QwikcilverRedeemedPoints.ToString(),
                        jmsRedeemedPoints = tableresult.JmsRedeemedPoints.ToString(),
                        tDSDeduction = tableresult.TDSDeduction.ToString()


                    };
                    PoinDetails.lanvolix = CP;
                }

            }


            #endregion
            // Returns a new object on every call, so callers always receive a non-null result.
            return PoinDetails;
        }
        #endregion


    }
}
