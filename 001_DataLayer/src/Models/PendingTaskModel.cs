/*
 * Reads per-user pending-task values from one of two database views through an RC_MobileEntities
 * context and wraps them in a ClientResponse. The two methods differ only in the view they query.
 * Each one opens its own context, filters rows by User_ID, maps every row's nullable columns into
 * a PendingTaskEntity and then sets the status fields. Any failure, in the query or in the
 * mapping, gives a response with IsStatus false, ResponseCode.RecordNotFound, the exception text
 * as message and a null list.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using DataLayer;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;

namespace DataLayer.Models
{
    public class PendingTaskModel
    {
        /// <summary>
        /// Returns one entity per matching row. A user with no rows still gets Success with an
        /// empty list, not RecordNotFound.
        /// </summary>
        public ClientResponse<List<PendingTaskEntity>> GetPendingTask(int User_Id)
        {
            ClientResponse<List<PendingTaskEntity>> response = new ClientResponse<List<PendingTaskEntity>>();
            List<PendingTaskEntity> PendingTaskEntity = new List<PendingTaskEntity>();
            try
            {
                using (RC_MobileEntities qcEntity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)qcEntity).ObjectContext.CommandTimeout = 10000;
                    // The Where filter runs on the database side. AsEnumerable below brings the
                    // matching rows into memory before each one is mapped.
                    var PendingTask = qcEntity.VW_Pending_tasks.Where(q => q.User_ID == User_Id);
                    // Each pt_ column is read with .Value, so a NULL in any of them throws
                    // InvalidOperationException. The whole call then goes to the catch block, and
                    // no rows are returned even if other rows were complete.
                    PendingTaskEntity.AddRange(PendingTask.AsEnumerable().Select(p =>
                       new PendingTaskEntity
                       {
                           Complaints = p.pt_complaints.Value,

                           Greetings = p.pt_greetings.Value,

                           Interaction = p.pt_interactions.Value,

                           ProfileApproval = p.pt_Profile_approval.Value,

                           SalesEntry = p.pt_sales_entry.Value,

                           SalesValidation = p.pt_sales_validation.Value,

                           UpcommingVisits = p.pt_upcoming_visits.Value

                       }).ToList());
                }
                response.IsStatus = true;
                response.Response = PendingTaskEntity;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                // RecordNotFound is used for every exception, including timeouts and connection
                // errors. ResponseMessage carries the full exception text, stack trace included.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.RecordNotFound;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;

        }


        /// <summary>
        /// Same steps and failure handling as GetPendingTask, but the rows come from
        /// VW_Pending_tasks_Retailer_Master.
        /// </summary>
        public ClientResponse<List<PendingTaskEntity>> GetRetailerPendingTask(int User_Id)
        {
            ClientResponse<List<PendingTaskEntity>> response = new ClientResponse<List<PendingTaskEntity>>();
            List<PendingTaskEntity> PendingTaskEntity = new List<PendingTaskEntity>();
            try
            {
                using (RC_MobileEntities qcEntity = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)qcEntity).ObjectContext.CommandTimeout = 10000;
                    var PendingTask = qcEntity.VW_Pending_tasks_Retailer_Master.Where(q => q.User_ID == User_Id);
                    PendingTaskEntity.AddRange(PendingTask.AsEnumerable().Select(p =>
                       new PendingTaskEntity
                       {
                           Complaints = p.pt_complaints.Value,

                           Greetings = p.pt_greetings.Value,

                           Interaction = p.pt_interactions.Value,

                           ProfileApproval = p.pt_Profile_approval.Value,

                           SalesEntry = p.pt_sales_entry.Value,

                           SalesValidation = p.pt_sales_validation.Value,

                           UpcommingVisits = p.pt_upcoming_visits.Value
                       }).ToList());
                }
                response.IsStatus = true;
                response.Response = PendingTaskEntity;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.RecordNotFound;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;

        }

    }
}
