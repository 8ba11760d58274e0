/*
 * Records a contribution tag for a retailer through the AddRetailerTaggng procedure and reports
 * the outcome as a ClientResponse.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using log4net;
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Web;

namespace DataLayer.Models
{
    public class AddRetailerTagging
    {

        #region[Add Retailer  Tagging]
        /// <summary>
        /// The procedure's return value is not examined, so any call that completes without an
        /// exception replies Success. An exception replies InternalServerError with its full text
        /// and a null Response.
        /// </summary>
        public ClientResponse<string> AddRetailerTaggingHere(AddRetailerTaggingEntity _AE)
        {
            ClientResponse<string> res = new ClientResponse<string>();

            try
            {
                using (RC_MobileEntities dbcontx1 = new RC_MobileEntities())
                {
                    int ret = dbcontx1.AddRetailerTaggng(_AE.RetailerID, _AE.ContributionTag, _AE.ContributionTagYear, _AE.CreatedBy);
                }
                res.IsStatus = true;
                res.Response = "Retailer has been Tagged.";
                res.ResponseCode = ResponseCode.Success;
                res.ResponseMessage = "Success";

            }
            catch (Exception ex)
            {
                res.ResponseCode = ResponseCode.InternalServerError;
                res.ResponseMessage = ex.ToString();
                res.Response = null;
            }

            return res;
        }


        #endregion
    }
}
