/*
 * Adds, updates, lists and counts visits for a user by calling stored procedures and a view
 * through RC_MobileEntities, opening a new context for each call. AddVisits and UpdateVisits turn
 * optional date strings into nullable dates before passing them on. GetVisitData first refreshes
 * visit state for the user and then reads the view into VisitEntity objects formatted for the
 * mobile client. Every method returns a ClientResponse whose IsStatus and ResponseCode tell
 * success from failure, and catches exceptions instead of throwing them.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Validation;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DataLayer.Models
{
    public class VisitModel
    {
        public ClientResponse<string> AddVisits(VisitEntity _VE)
        {
            Nullable<DateTime> VisitActualDate = null;
            Nullable<DateTime> VisitReschDate = null;
            Nullable<DateTime> VisitPlanDate = null;

            ClientResponse<string> clsCR = new ClientResponse<string>();

            try
            {
                // Null or empty date strings become null arguments. Anything else is parsed with
                // the current culture, and an unparseable value throws, which the catch turns into
                // a failure response before the database is touched.
                if (!string.IsNullOrEmpty(_VE.VisitActualDt))
                    VisitActualDate = Convert.ToDateTime(_VE.VisitActualDt);
                if (!string.IsNullOrEmpty(_VE.VisitRschDate))
                    VisitReschDate = Convert.ToDateTime(_VE.VisitRschDate);
                if (!string.IsNullOrEmpty(_VE.VisitPlanDt))
                    VisitPlanDate = Convert.ToDateTime(_VE.VisitPlanDt);

                // Output parameter seeded with 0 that the procedure fills during the call; its
                // value is read after the context is disposed and becomes the response text.
                ObjectParameter RetunID = new ObjectParameter("RetunID", 0);
                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {
                    // Unlike the update call, this one also passes Mode and the coordinates, and
                    // passes VisitStatus before ModifiedBy.
                    care_mobile.USP_AddVisit(_VE.Visit_id, _VE.Mode, _VE.VisitChannel,
                        _VE.user_ID, _VE.RetailerID, VisitPlanDate, _VE.VisitRatingRaltevio, _VE.VisitRatingRaltevioMKT, _VE.OrderValue, VisitActualDate,
                        VisitReschDate, _VE.VisitStatus, _VE.ModifiedBy, _VE.Lat, _VE.Long , RetunID );
                    
                }
                clsCR.IsStatus = true;
                clsCR.Response = RetunID.Value.ToString();
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Success";
                return clsCR;

            }
            catch (Exception ex)
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                clsCR.ResponseMessage = ex.ToString();
                clsCR.Response = null;
                return clsCR;
            }

        }


        public ClientResponse<string> UpdateVisits(VisitEntity _VE)
        {
            Nullable<DateTime> VisitActualDate = null;
            Nullable<DateTime> VisitReschDate = null;
            Nullable<DateTime> VisitPlanDate = null;

            ClientResponse<string> clsCR = new ClientResponse<string>();

            try
            {
                if (!string.IsNullOrEmpty(_VE.VisitActualDt))
                    VisitActualDate = Convert.ToDateTime(_VE.VisitActualDt);
                if (!string.IsNullOrEmpty(_VE.VisitRschDate))
                    VisitReschDate = Convert.ToDateTime(_VE.VisitRschDate);
                if (!string.IsNullOrEmpty(_VE.VisitPlanDt))
                    VisitPlanDate = Convert.ToDateTime(_VE.VisitPlanDt);

                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {
                    // Mode, coordinates and a returned id play no part in an update; success
                    // reports the fixed text "Update Success".
                    care_mobile.USP_UpdateVisit(_VE.Visit_id, _VE.VisitChannel, _VE.user_ID, _VE.RetailerID, VisitPlanDate, _VE.VisitRatingRaltevio, _VE.VisitRatingRaltevioMKT, _VE.OrderValue, VisitActualDate, VisitReschDate, _VE.ModifiedBy, _VE.VisitStatus);
                }
                clsCR.IsStatus = true;
                clsCR.Response = "Update Success";
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Success";
                return clsCR;

            }
            catch
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                clsCR.ResponseMessage = ResponseCode.Failure.ToString();
                clsCR.Response = null;
                return clsCR;
            }

        }
        public ClientResponse<List<VisitEntity>> GetVisitData(int User_Id)
        {
            ClientResponse<List<VisitEntity>> clsCR = new ClientResponse<List<VisitEntity>>();
            List<VisitEntity> lstData = new List<VisitEntity>();
            try
            {
                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {
                    try
                    {
                        // Refreshes stored visit state for the user, passing the id as a string.
                        // Any error from it is ignored, so the list is still read and returned.
                        care_mobile.USP_UpdateVisitStateA(User_Id.ToString());
                    }
                    catch
                    {

                    }
                    var Y = care_mobile.VW_Visits.Where(v => v.user_id == User_Id);
                    // AsEnumerable moves the projection into memory, because LINQ to Entities
                    // cannot translate the formatted ToString calls into SQL. A null plan date
                    // yields two empty strings. A plan time of 9:05 becomes "9:05", since H has no
                    // leading zero, and the slashes take the current culture's date separator. A
                    // null user_id maps to 0.
                    lstData.AddRange(Y.AsEnumerable().Select(v => new VisitEntity
                    {
                        AndroidDate = (v.visit_plan_dt == null ? "" : v.visit_plan_dt.Value.ToString("MM/dd/yyyy")),
                        AndroidTime = (v.visit_plan_dt == null ? "" : v.visit_plan_dt.Value.ToString("H:mm")),
                        RetailerID = v.bp_id,
                        user_ID = (v.user_id == null ? 0 : v.user_id.Value),
                        Visit_id =v.visit_id                        
                    }).ToList());
                }
                clsCR.IsStatus = true;
                clsCR.Response = lstData;
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                clsCR.ResponseMessage = ResponseCode.Failure.ToString();
                // A failed read returns a null list, not an empty one.
                clsCR.Response = null;
            }
            return clsCR;
        }

        public ClientResponse<int> GetVisitCount(int User_Id)
        {
            ClientResponse<int> clsCR = new ClientResponse<int>();
            List<VisitEntity> lstData = new List<VisitEntity>();
            try
            {
                int VisitCount = 0;
                DateTime? tdt = Convert.ToDateTime(DateTime.Now);
                using (RC_MobileEntities care_mobile = new RC_MobileEntities())
                {
                    // The count is the number of rows the procedure returns, counted by
                    // enumerating them, not a value the procedure computes.
                    var X = care_mobile.Usp_GetVisitCount(User_Id);
                    VisitCount = X.Count();
                }
                clsCR.IsStatus = true;
                clsCR.Response = VisitCount;
                clsCR.ResponseCode = ResponseCode.Success;
                clsCR.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                clsCR.IsStatus = false;
                clsCR.ResponseCode = ResponseCode.Failure;
                clsCR.ResponseMessage = ResponseCode.Failure.ToString();
                // Failure also returns 0, so callers must check IsStatus to tell an error from a
                // user with no visits.
                clsCR.Response = 0;
            }
            return clsCR;
        }

    }



}
