/*
 * Builds a leader-board response for a user id in the same ClientResponse envelope as the
 * interaction model. The try block is empty, so the method returns the newly constructed response
 * with its default field values.
 */
using RalteVio.Entities.ServiceEntities;
using log4net;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using RalteVio.Entities.Enums;

namespace DataLayer.Models
{
    public class LeaderBoardModel
    {
        public ClientResponse<LBNAVvsPODetailDetail> GetLeaderBoardDetails(long UserID)
        {
            ClientResponse<LBNAVvsPODetailDetail> ret = new ClientResponse<LBNAVvsPODetailDetail>();
            EntityLeaderBoard lead = new EntityLeaderBoard();
            EntityLeaderBoard lead4point5 = new EntityLeaderBoard();

            lead.LeaderBoardDetail = new List<LBEntity>();
            LBNAVvsPODetailDetail itm = new LBNAVvsPODetailDetail();
            try
            {
            }
            catch(Exception ex)
            {
                // Any exception becomes a Fail response carrying the full exception text and a
                // null payload.
                ret.IsStatus = false;
                ret.ResponseCode = ResponseCode.Fail;
                ret.ResponseMessage = ex.ToString();
                ret.Response = null;
            }

            return ret;
        }
    }
}
