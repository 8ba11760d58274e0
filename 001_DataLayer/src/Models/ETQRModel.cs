/*
 * Builds one user's dashboard from three database views read through a single RC_MobileEntities
 * context: ETQR yearly counts for the current and previous calendar year, visit counts per pareto
 * flag and period, and sales, growth and leaderboard components. GetDashBoardDetail first runs a
 * temp-document cleanup through AddRetailerModel, then queries each view in turn. It routes ETQR
 * rows through FillDetails and visit rows through FillVisitDetails to shape them into nested
 * groups. Every section lands in one UserDashboard wrapped in a ClientResponse, and any exception
 * during the queries turns the whole call into a Failed response. ETQRDashboardEntity is the
 * in-memory shape each ETQR row is projected into.
 */
using RalteVio.Entities;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DataLayer.Models
{
    public class ETQRModel
    {

        /// <summary>
        /// Fills three sections of one UserDashboard in order: _ETQRList with two ETQRYear entries,
        /// then _visitDetails, then _Sales, _Growth and _Leaderboard. All sections share one
        /// context and one try block, so a failure in a later section discards the earlier ones
        /// too.
        /// </summary>
        public ClientResponse<UserDashboard> GetDashBoardDetail(long UserID)
        {
            // The cleanup has its own try with an empty catch, so an error while deleting
            // temporary retailer documents is swallowed and does not stop the dashboard from being
            // built.
            try
            {
                AddRetailerModel _objAddRetailerModel = new AddRetailerModel();
                _objAddRetailerModel.deletefilesFromTempRetailerDocument();
            }
            catch (Exception Ex)
            {
            }

            ClientResponse<UserDashboard> _objResp = new ClientResponse<UserDashboard>();
            UserDashboard _response = new UserDashboard();
            _response._ETQRList = new List<ETQRYear>();

            // Both years come from the local clock. If the clock reads year Y, the ETQR query
            // keeps rows for Y and Y-1 only, and the non-MOM growth labels below are built from Y.
            var currentYear = DateTime.Today.Year;
            var PrevYear = DateTime.Today.Year - 1;
            try
            {
                using (var context = new DataLayer.RC_MobileEntities())
                {
                    ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;
                    // Builds a deferred query filtered by user and the two years; nothing is sent
                    // to the database until the projection below is materialized.
                    var etqr = context.VW_ETQR_Dashboard.Where(q => q.User_id == UserID && (q.etqrd_year == currentYear || q.etqrd_year == PrevYear));
                    if (etqr != null)
                    {
                        List<ETQRDashboardEntity> _list = new List<ETQRDashboardEntity>();
                        // The Select is translated into the SQL query and ToList runs it, loading
                        // every matching row at this point. The int casts turn the view's year and
                        // count columns into the entity's int properties.
                        _list.AddRange(etqr.Select(y => new ETQRDashboardEntity
                        {
                            etqrd_year = (int)y.etqrd_year,
                            User_id = y.User_id,
                            bp_pareto_flag = y.bp_pareto_flag,
                            etqrd_enroll = (int)y.etqrd_enroll,
                            etqrd_qual = (int)y.etqrd_qual,
                            etqrd_redeem = (int)y.etqrd_redeem,
                            etqrd_trans = (int)y.etqrd_trans
                        }).ToList());

                        if (_list != null)
                        {
                            // Each year holder starts with an empty flag container so FillDetails
                            // can assign its sub-entries; a flag with no row for that year leaves
                            // its sub-entry null.
                            ETQRYear _ETQRYearPrev = new ETQRYear()
                            {
                                _ETQRbp_pareto_flag = new ETQRbp_pareto_flag(),
                                etqrd_year = PrevYear,

                            };
                            ETQRYear _ETQRYearCur = new ETQRYear()
                            {
                                _ETQRbp_pareto_flag = new ETQRbp_pareto_flag(),
                                etqrd_year = currentYear,

                            };

                            // A row whose year equals the clock's current year fills the current
                            // holder; any other row goes to the previous-year holder, which under
                            // the query filter means Y-1. Several rows with the same flag and year
                            // overwrite each other, and the last one read wins.
                            foreach (ETQRDashboardEntity _obj1 in _list)
                            {
                                if (_obj1.etqrd_year == DateTime.Now.Year)
                                {
                                    FillDetails(_ETQRYearCur, _obj1);
                                }
                                else
                                {
                                    FillDetails(_ETQRYearPrev, _obj1);
                                }
                            }
                            // The list order is the current year first and the previous year
                            // second.
                            _response._ETQRList.Add(_ETQRYearCur);
                            _response._ETQRList.Add(_ETQRYearPrev);

                        }

                        // AsNoTracking skips change tracking because the rows are only read.
                        // AsEnumerable below makes the projection, including
                        // FinalCount.ToString(), run in memory after the rows are fetched.
                        var visits = context.VW_Visits_Dashboard.AsNoTracking().Where(q => q.User_Id == UserID);
                        List<UserDashVisitDashboard> _list1 = new List<UserDashVisitDashboard>();
                        //Fill data into _list1 (UserDashVisitDashboard entity)
                        _list1.AddRange(
         visits.AsEnumerable().Select(
          (y) => new UserDashVisitDashboard()
          {

              _pareto_flag = y.bp_pareto_flag,
              Type = y.Type,
              VisitCount = y.FinalCount.ToString(),
              VisitType = y.VisitType

          }).ToList());

                        // VisitCount is carried as a string and parsed back to int inside
                        // FillVisitDetails, so a value that does not parse raises an exception
                        // that ends in the Failed response.
                        _response._visitDetails = FillVisitDetails(_list1);

                        // Sales and Growth
                        ((IObjectContextAdapter)context).ObjectContext.CommandTimeout = 1000000;
                        // ToList runs the query at once; each row is one component tagged by
                        // DB_Component ("Sales", "Growth" or "LB") and by DB_Component_Type.
                        var salesComponents = context.VW_User_Dashboard.Where(q => q.User_Id == UserID).ToList();
                        if (salesComponents != null)
                        {
                            // The three lists are created fresh here, so a user with no component
                            // rows gets empty lists rather than nulls.
                            _response._Sales = new List<UserDashboardComponents>();
                            _response._Growth = new List<UserDashboardComponentsGrowth>();
                            _response._Leaderboard = new List<UserDashboardComponents>();
                            foreach (var item in salesComponents)
                            {
                                // Each row is copied into both a plain object and a growth object,
                                // but only the one matching DB_Component is kept. item.Value is
                                // nullable and reading .Value throws when it is null, which sends
                                // the whole call to the Failed response.
                                UserDashboardComponents _dashobject = new UserDashboardComponents();
                                UserDashboardComponentsGrowth _objectGrowth = new UserDashboardComponentsGrowth();
                                _dashobject.DB_Component_Type = item.DB_Component_Type;
                                _dashobject.Value = item.Value.Value;
                                _dashobject.Unit = item.Unit;
                                _objectGrowth.DB_Component_Type = item.DB_Component_Type;
                                _objectGrowth.Value = item.Value.Value;
                                _objectGrowth.Unit = item.Unit;
                                // Rows whose DB_Component is none of "Sales", "Growth" or "LB" are
                                // dropped without error; the comparisons are exact and
                                // case-sensitive.
                                if (item.DB_Component == "Sales")
                                {
                                    _response._Sales.Add(_dashobject);
                                }
                                else if (item.DB_Component == "Growth")
                                {
                                    // For "MOM" the label compares last month across two two-digit
                                    // years. With the clock in May of two-digit year N it reads
                                    // "Apr'(N-1) vs Apr'N"; in January last month is December of
                                    // the year before, so both years drop by one and it reads
                                    // "Dec'(N-2) vs Dec'(N-1)". Month names follow the current
                                    // culture's MMM format.
                                    if (item.DB_Component_Type == "MOM")
                                    {
                                        // Year holds last year's two digits and Month last month's
                                        // abbreviation; unlike the label, Year is not shifted in
                                        // January.
                                        _objectGrowth.Year = DateTime.Today.AddYears(-1).ToString("yy");
                                        _objectGrowth.Month = DateTime.Now.AddMonths(-1).ToString("MMM");
                                        var curYear = Convert.ToInt32(DateTime.Now.ToString("yy"));
                                        var year = curYear - 1;
                                        if (DateTime.Now.Month == 1)
                                        {
                                            curYear -= 1;
                                            year -= 1;
                                        }
                                        _objectGrowth.GrowthCompareName = DateTime.Now.AddMonths(-1).ToString("MMM")
                                                                                                 + "'" + year.ToString() + " vs "
                                                                                                 + DateTime.Now.AddMonths(-1).ToString("MMM") + "'"
                                                                                                + curYear.ToString();
                                        _response._Growth.Add(_objectGrowth);
                                    }
                                    else
                                    {
                                        // Any other growth type gets the full four-digit current
                                        // year and a label built from currentYear Y: "(Y-1) vs Y"
                                        // in most months, and "(Y-2) vs (Y-1)" in January, when
                                        // last month falls in the previous year.
                                        _objectGrowth.Year = DateTime.Today.Year.ToString();
                                        _objectGrowth.Month = DateTime.Now.AddMonths(-1).ToString("MMM");


                                        var year = currentYear - 1;
                                        if (DateTime.Now.Month == 1)
                                        {
                                            _objectGrowth.GrowthCompareName = (year - 1).ToString() + " vs " + (currentYear - 1).ToString();
                                        }
                                        else
                                        {
                                            _objectGrowth.GrowthCompareName = year.ToString() + " vs " + currentYear.ToString();
                                        }
                                        _response._Growth.Add(_objectGrowth);
                                    }
                                }
                                else if (item.DB_Component == "LB")
                                {
                                    _response._Leaderboard.Add(_dashobject);
                                }
                            }

                        }


                        // Success is reported even when the views return no rows; the dashboard
                        // then holds year holders with null flag entries, visit groups built from
                        // no rows, and empty component lists.
                        _objResp.IsStatus = true;
                        _objResp.Response = _response;
                        _objResp.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Success;
                        _objResp.ResponseMessage = "Success";
                    }
                    else
                    {
                        _objResp.IsStatus = true;
                        _objResp.ResponseCode = RalteVio.Entities.Enums.ResponseCode.DataNotAvailable;
                        _objResp.ResponseMessage = "Fail";
                        _objResp.Response = null;
                    }
                }
            }
            catch (Exception ex)
            {
                // The message carries the full text of ex.ToString(), stack trace included, and no
                // partial dashboard is returned.
                _objResp.IsStatus = false;
                _objResp.ResponseCode = RalteVio.Entities.Enums.ResponseCode.Failed;
                _objResp.ResponseMessage = ex.ToString();
                _objResp.Response = null;
            }
            return _objResp;
        }

        /// <summary>
        /// Copies one row's enroll, trans, qual and redeem counts into the sub-entry of _ETQRYear
        /// that matches the row's flag: "T20", "B80", "DIST RET", "NA" or "PURE RET". Each match
        /// creates a new ETQREntity, so a second row with the same flag replaces the first. Any
        /// other flag, null included, changes nothing.
        /// </summary>
        private void FillDetails(ETQRYear _ETQRYear, ETQRDashboardEntity _obj1)
        {
            if (_obj1.bp_pareto_flag == "T20")
            {
                _ETQRYear._ETQRbp_pareto_flag._ETQRT20 = new ETQREntity();
                _ETQRYear._ETQRbp_pareto_flag._ETQRT20.etqrd_enroll = _obj1.etqrd_enroll;
                _ETQRYear._ETQRbp_pareto_flag._ETQRT20.etqrd_trans = _obj1.etqrd_trans;
                _ETQRYear._ETQRbp_pareto_flag._ETQRT20.etqrd_qual = _obj1.etqrd_qual;
                _ETQRYear._ETQRbp_pareto_flag._ETQRT20.etqrd_redeem = _obj1.etqrd_redeem;
            }
            else if (_obj1.bp_pareto_flag == "B80")
            {
                _ETQRYear._ETQRbp_pareto_flag._ETQRB80 = new ETQREntity();
                _ETQRYear._ETQRbp_pareto_flag._ETQRB80.etqrd_enroll = _obj1.etqrd_enroll;
                _ETQRYear._ETQRbp_pareto_flag._ETQRB80.etqrd_trans = _obj1.etqrd_trans;
                _ETQRYear._ETQRbp_pareto_flag._ETQRB80.etqrd_qual = _obj1.etqrd_qual;
                _ETQRYear._ETQRbp_pareto_flag._ETQRB80.etqrd_redeem = _obj1.etqrd_redeem;
            }
            else if (_obj1.bp_pareto_flag == "DIST RET")
            {
                _ETQRYear._ETQRbp_pareto_flag._ETQRDist = new ETQREntity();
                _ETQRYear._ETQRbp_pareto_flag._ETQRDist.etqrd_enroll = _obj1.etqrd_enroll;
                _ETQRYear._ETQRbp_pareto_flag._ETQRDist.etqrd_trans = _obj1.etqrd_trans;
                _ETQRYear._ETQRbp_pareto_flag._ETQRDist.etqrd_qual = _obj1.etqrd_qual;
                _ETQRYear._ETQRbp_pareto_flag._ETQRDist.etqrd_redeem = _obj1.etqrd_redeem;
            }
            else if (_obj1.bp_pareto_flag == "NA")
            {
                _ETQRYear._ETQRbp_pareto_flag._ETQRNA = new ETQREntity();
                _ETQRYear._ETQRbp_pareto_flag._ETQRNA.etqrd_enroll = _obj1.etqrd_enroll;
                _ETQRYear._ETQRbp_pareto_flag._ETQRNA.etqrd_trans = _obj1.etqrd_trans;
                _ETQRYear._ETQRbp_pareto_flag._ETQRNA.etqrd_qual = _obj1.etqrd_qual;
                _ETQRYear._ETQRbp_pareto_flag._ETQRNA.etqrd_redeem = _obj1.etqrd_redeem;
            }
            else if (_obj1.bp_pareto_flag == "PURE RET")
            {
                _ETQRYear._ETQRbp_pareto_flag._ETQRPR = new ETQREntity();
                _ETQRYear._ETQRbp_pareto_flag._ETQRPR.etqrd_enroll = _obj1.etqrd_enroll;
                _ETQRYear._ETQRbp_pareto_flag._ETQRPR.etqrd_trans = _obj1.etqrd_trans;
                _ETQRYear._ETQRbp_pareto_flag._ETQRPR.etqrd_qual = _obj1.etqrd_qual;
                _ETQRYear._ETQRbp_pareto_flag._ETQRPR.etqrd_redeem = _obj1.etqrd_redeem;
            }
            else
            {
            }
        }

        /// <summary>
        /// Turns flat visit rows into a grid of six groups (T20, B80, Dist, NA, PureRet and the
        /// _all total), each split into Daily, Monthly and Weekly. Every group and period is
        /// created up front, so each slot exists even when no row names it and the totals at the
        /// end can read all of them.
        /// </summary>
        private UserDashVisitDetails FillVisitDetails(List<UserDashVisitDashboard> _list)
        {
            UserDashVisitDetails _UserDashVisitDetails = new UserDashVisitDetails();
            _UserDashVisitDetails._B80 = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._B80.Daily = new VisitType();
            _UserDashVisitDetails._B80.Monthly = new VisitType();
            _UserDashVisitDetails._B80.Weekly = new VisitType();

            _UserDashVisitDetails._T20 = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._T20.Daily = new VisitType();
            _UserDashVisitDetails._T20.Monthly = new VisitType();
            _UserDashVisitDetails._T20.Weekly = new VisitType();

            _UserDashVisitDetails._Dist = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._Dist.Daily = new VisitType();
            _UserDashVisitDetails._Dist.Monthly = new VisitType();
            _UserDashVisitDetails._Dist.Weekly = new VisitType();

            _UserDashVisitDetails._NA = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._NA.Daily = new VisitType();
            _UserDashVisitDetails._NA.Monthly = new VisitType();
            _UserDashVisitDetails._NA.Weekly = new VisitType();

            _UserDashVisitDetails._PureRet = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._PureRet.Daily = new VisitType();
            _UserDashVisitDetails._PureRet.Monthly = new VisitType();
            _UserDashVisitDetails._PureRet.Weekly = new VisitType();

            _UserDashVisitDetails._all = new UserDashVisitDetails_pareto_flag();
            _UserDashVisitDetails._all.Daily = new VisitType();
            _UserDashVisitDetails._all.Monthly = new VisitType();
            _UserDashVisitDetails._all.Weekly = new VisitType();


            // For each row the flag picks the group, Type picks the period, and VisitType "Actual"
            // sets Actual while any other VisitType sets Planned. Rows with an unknown flag or
            // Type are skipped, and a repeated combination keeps the last count read.
            foreach (var item in _list)
            {
                if (item._pareto_flag == "T20")
                {
                    if (item.Type == "Daily")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._T20.Daily.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._T20.Daily.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Monthly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._T20.Monthly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._T20.Monthly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Weekly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._T20.Weekly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._T20.Weekly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                }
                else if (item._pareto_flag == "B80")
                {
                    if (item.Type == "Daily")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._B80.Daily.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._B80.Daily.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Monthly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._B80.Monthly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._B80.Monthly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Weekly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._B80.Weekly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._B80.Weekly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                }
                else if (item._pareto_flag == "D-R")
                {
                    if (item.Type == "Daily")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._Dist.Daily.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._Dist.Daily.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Monthly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._Dist.Monthly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._Dist.Monthly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Weekly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._Dist.Weekly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._Dist.Weekly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                }
                else if (item._pareto_flag == "NA")
                {
                    if (item.Type == "Daily")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._NA.Daily.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._NA.Daily.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Monthly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._NA.Monthly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._NA.Monthly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Weekly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._NA.Weekly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._NA.Weekly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                }
                else if (item._pareto_flag == "PURE RET")
                {
                    if (item.Type == "Daily")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._PureRet.Daily.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._PureRet.Daily.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Monthly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._PureRet.Monthly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._PureRet.Monthly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                    else if (item.Type == "Weekly")
                    {
                        if (item.VisitType == "Actual")
                        {
                            _UserDashVisitDetails._PureRet.Weekly.Actual = Convert.ToInt32(item.VisitCount);
                        }
                        else
                        {
                            _UserDashVisitDetails._PureRet.Weekly.Planned = Convert.ToInt32(item.VisitCount);
                        }
                    }
                }
            }
            // The _all group is the sum of the five flag groups for each period and kind; for
            // example Daily Actual of 3 in T20, 2 in B80 and 0 in the other three gives
            // _all.Daily.Actual = 5.
            _UserDashVisitDetails._all.Daily.Actual = _UserDashVisitDetails._B80.Daily.Actual
                                    + _UserDashVisitDetails._T20.Daily.Actual
                                    + _UserDashVisitDetails._Dist.Daily.Actual
                                    + _UserDashVisitDetails._NA.Daily.Actual
                                    + _UserDashVisitDetails._PureRet.Daily.Actual;

            _UserDashVisitDetails._all.Monthly.Actual = _UserDashVisitDetails._B80.Monthly.Actual
                                                        + _UserDashVisitDetails._T20.Monthly.Actual
                                                        + _UserDashVisitDetails._Dist.Monthly.Actual
                                                        + _UserDashVisitDetails._NA.Monthly.Actual
                                                        + _UserDashVisitDetails._PureRet.Monthly.Actual;

            _UserDashVisitDetails._all.Weekly.Actual = _UserDashVisitDetails._B80.Weekly.Actual
                                                        + _UserDashVisitDetails._T20.Weekly.Actual
                                                        + _UserDashVisitDetails._Dist.Weekly.Actual
                                                        + _UserDashVisitDetails._NA.Weekly.Actual
                                                        + _UserDashVisitDetails._PureRet.Weekly.Actual;

            _UserDashVisitDetails._all.Daily.Planned = _UserDashVisitDetails._B80.Daily.Planned
                                                       + _UserDashVisitDetails._T20.Daily.Planned
                                                       + _UserDashVisitDetails._Dist.Daily.Planned
                                                       + _UserDashVisitDetails._NA.Daily.Planned
                                                       + _UserDashVisitDetails._PureRet.Daily.Planned;

            _UserDashVisitDetails._all.Monthly.Planned = _UserDashVisitDetails._B80.Monthly.Planned
                                                        + _UserDashVisitDetails._T20.Monthly.Planned
                                                        + _UserDashVisitDetails._Dist.Monthly.Planned
                                                        + _UserDashVisitDetails._NA.Monthly.Planned
                                                        + _UserDashVisitDetails._PureRet.Monthly.Planned;

            _UserDashVisitDetails._all.Weekly.Planned = _UserDashVisitDetails._B80.Weekly.Planned
                                                        + _UserDashVisitDetails._T20.Weekly.Planned
                                                        + _UserDashVisitDetails._Dist.Weekly.Planned
                                                        + _UserDashVisitDetails._NA.Weekly.Planned
                                                        + _UserDashVisitDetails._PureRet.Weekly.Planned;
            return _UserDashVisitDetails;
        }
    }

    /// <summary>
    /// Holds one ETQR dashboard row after projection; the year and the four counts are plain ints
    /// from the query casts, while User_id stays nullable.
    /// </summary>
    public class ETQRDashboardEntity
    {
        public long? User_id
        {
            get;
            set;
        }
        public string bp_pareto_flag
        {
            get;
            set;
        }
        public int etqrd_year
        {
            get;
            set;
        }
        public int etqrd_enroll
        {
            get;
            set;
        }
        public int etqrd_trans
        {
            get;
            set;
        }
        public int etqrd_qual
        {
            get;
            set;
        }
        public int etqrd_redeem
        {
            get;
            set;
        }
    }


}
