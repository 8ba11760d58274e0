/*
 * Fetches one CP worker and the worker's geography rows through two stored procedures, using the
 * same parameter type and value for both. The result is wrapped in a ClientResponse. Success is
 * reported both when a worker is found and when none is, and only a null Response tells the two
 * apart. Any exception becomes an Exception response that carries the full exception text.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataLayer.Models
{
    public class CPWorkerModel
    {
        public ClientResponse<GetCPWorker> GetCPWorkerDetails(int ParamType, string ParamValue)
        {
            GetCPWorker res = new GetCPWorker();
            List<GeographyDetails> GeographyDetails = new List<GeographyDetails>();

            ClientResponse<GetCPWorker> response = new ClientResponse<GetCPWorker>();
            try
            {
                using (RC_MobileEntities dc = new RC_MobileEntities())
                {
                    // CommandTimeout is in seconds and applies to both procedure calls made on
                    // this context.
                    dc.Database.CommandTimeout = 1000000;
                    // ToList reads the rows into memory so that Count and index access below work
                    // on a list.
                    var requestList = dc.USP_CPWorkerDetails(ParamType, ParamValue).ToList();
                    var GeographyResult = dc.USP_CPWorkerGeographyDetails(ParamType, ParamValue);

                    // Only the first worker row is used, and any further rows are ignored. Every
                    // geography row is kept.
                    if (requestList.Count > 0)
                    {
                        // Each geography row is mapped field by field into a GeographyDetails with
                        // its type, code and name.
                        GeographyDetails.AddRange(GeographyResult.AsEnumerable().Select(item => new GeographyDetails { GeographyType = item.GeographyType, GeographyCode = item.GeographyCode, GeographyName = item.GeographyName }).ToList());

                        res.UserId = requestList[0].UserId;
                        res.EmployeeCode = requestList[0].EmployeeCode;
                        res.Name = requestList[0].Name;
                        res.Email = requestList[0].Email;
                        res.Mobile = requestList[0].Mobile;
                        res.RoleCode = requestList[0].RoleCode;
                        res.Password = requestList[0].Password;

                        res.GeographyDetails = GeographyDetails;

                        response.IsStatus = true;
                        response.Response = res;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Success";
                    }
                    else
                    {
                        // No matching worker still counts as success, so callers must check
                        // Response for null and not only IsStatus.
                        response.IsStatus = true;
                        response.Response = null;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Success";
                    }
                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.Exception;
                // ToString includes the exception type and stack trace, not just its message.
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }

            return response;
        }
    }
}
