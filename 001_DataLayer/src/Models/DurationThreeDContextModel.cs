/*
 * Reads every contest round from the VW_ThreeD_ContestRoundMaster view without change tracking. It
 * copies each round's id, name and date range into DurationThreeDContextEntity objects sorted by
 * Round_ID, and wraps them in a ClientResponse that reports failure with the exception text.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;

namespace DataLayer.Models
{
    public class DurationThreeDContextModel
    {
        public ClientResponse<List<DurationThreeDContextEntity>> GetDurationThreeDContext()
        {
            ClientResponse<List<DurationThreeDContextEntity>> _response = new ClientResponse<List<DurationThreeDContextEntity>>();
            List<DurationThreeDContextEntity> _Duration = new List<DurationThreeDContextEntity>();
             

            try
            {
                using (RC_MobileEntities _entity = new RC_MobileEntities())
                {
                    // AsNoTracking skips change tracking because the rows are only read.
                    // AsEnumerable makes the projection, including Round_Name.ToString(), run in
                    // memory instead of being translated to SQL.
                    var _3DContextlist = _entity.VW_ThreeD_ContestRoundMaster.AsNoTracking();
                    _Duration.AddRange(_3DContextlist.AsEnumerable().Select(v => new DurationThreeDContextEntity()
                    {
                        Round_ID = v.Round_ID,
                        Round_Name = v.Round_Name.ToString(),
                        StartDate = v.StartDate,
                        EndDate = v.EndDate
                    }).ToList());
                    // The sort by Round_ID runs in memory after the rows are loaded.
                    // EWallet_ContestPeriodDays is not set by this mapping and stays null.
                    _Duration = _Duration.OrderBy(q => q.Round_ID).ToList();
                }

                _response.IsStatus = true;
                _response.Response = _Duration;
                _response.ResponseCode = ResponseCode.Success;
                _response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _response.IsStatus = false;
                _response.ResponseCode = ResponseCode.NotSuccess;
                _response.ResponseMessage = ex.ToString();
                _response.Response = null;
            }

            return _response;
        }
    }
}
