/*
 * Loads round point calculations for a retailer through a stored procedure, keeps only the rows of
 * one program, formats numbers and dates as strings, and wraps either the list or the error in a
 * ClientResponse.
 */
using DataLayer;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace DataLayer.Models
{
    public class RoundCalculatedPointsModel
    {

        public ClientResponse<List<RoundCalculatedPointsEntity>> GetRoundCalculatedPointsList(string Retailer_Id, int ProgramId)
        {
            var response = new ClientResponse<List<RoundCalculatedPointsEntity>>();
            var RoundBudgetSelect = new List<RoundCalculatedPointsEntity>();
            try
            {
                using (RC_MobileEntities dbContext = new RC_MobileEntities())
                {
                    ((IObjectContextAdapter)dbContext).ObjectContext.CommandTimeout = 1000000;
                    // The procedure receives only the retailer; filtering by program happens in
                    // memory after each row is converted.
                    var result = dbContext.USP_GetRoundCalculatedPoints_New(Retailer_Id);
                    if (result != null)
                    {
                        // "F" formats with the culture's default decimals, usually two, so 12.5
                        // becomes "12.50". Null values convert to 0 and DateTime.MinValue, and a
                        // ProgramId above 32767 throws OverflowException, which the catch reports.
                        RoundBudgetSelect.AddRange(result.AsEnumerable().Select(p => new RoundCalculatedPointsEntity
                        {
                            RoundPoints = Convert.ToDecimal(p.RoundPoints).ToString("F"),
                            EvaluationStatus = p.EvaluationStatus,
                            EndDate = Convert.ToDateTime(p.EndDate).ToString("MM/dd/yyyy"),
                            StartDate = Convert.ToDateTime(p.StartDate).ToString("MM/dd/yyyy"),
                            RoundID = p.RoundID,
                            RountName = p.RountName,
                            ProgramId = Convert.ToInt16(p.ProgramId)
                        }).Where(x => x.ProgramId == ProgramId).ToList());
                    }
                }

                // Success is reported even when no rows match, with an empty list.
                response.IsStatus = true;
                response.Response = RoundBudgetSelect;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                // Any exception, conversion failures included, is reported as DBError with the
                // full exception text and a null list.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.DBError;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }

            return response;
        }
    }
}
