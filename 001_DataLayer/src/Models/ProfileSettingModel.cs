/*
 * Saves and reads a user's profile setting through the RC_MobileEntities context and wraps each
 * outcome in a ClientResponse. AddProfileSetting passes the entity's six fields to a stored
 * procedure. GetProfileSetting copies the first matching row of a settings view into a
 * ProfileSettingEntity. Each method opens and disposes its own context, so calls share no state.
 * Both methods catch every exception and return it as a Failure response instead of throwing.
 */
using DataLayer;
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Linq;

namespace DataLayer.Models
{
   public class ProfileSettingModel
    {

        public ClientResponse<string> AddProfileSetting(ProfileSettingEntity pe)
        {
            ClientResponse<string> _clientResponse = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // The procedure's result in output is never inspected, so success is reported
                    // whenever the call returns without an exception.
                    var output = _RCEntities.USP_InsertProfileSet(pe.User_Id, pe.Setting_Id, pe.Setting_Name, pe.Setting_Value_1, pe.Setting_Value_2, pe.Setting_Value_3);
                }

                // This runs only after the using block has disposed the context, so an error
                // thrown while disposing also ends in the catch.
                _clientResponse.IsStatus = true;
                _clientResponse.Response = "Saved Sucessfully";
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.IsStatus = false;
                _clientResponse.ResponseCode = ResponseCode.Failure;
                // ResponseMessage holds the full exception text and Response is cleared, so
                // callers must check IsStatus or ResponseCode before reading Response.
                _clientResponse.ResponseMessage = ex.ToString();
                _clientResponse.Response = null;
            }
            return _clientResponse;
        }

        public ClientResponse<ProfileSettingEntity> GetProfileSetting(int UserId)
        {
            ClientResponse<ProfileSettingEntity> _clientResponse = new ClientResponse<ProfileSettingEntity>();
            // Creating the entity first means a user with no settings row still gets Success, with
            // an entity holding default values rather than a null Response.
            ProfileSettingEntity _ProfileSettingEntity = new ProfileSettingEntity();
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // The Count check runs a separate query before FirstOrDefault. With no rows
                    // Model is null. With several rows, only the first one returned is used,
                    // because no ordering is applied.
                    var Model = _RCEntities.VW_RC_App_Settings.Where(q => q.user_id == UserId).Count() == 0 ? null : _RCEntities.VW_RC_App_Settings.Where(q => q.user_id == UserId).FirstOrDefault();
                    if (Model != null)
                    {
                        // st_id is nullable here, and .Value throws when it is null, which the
                        // catch reports as Failure.
                        _ProfileSettingEntity.Setting_Id = Model.st_id.Value;
                        _ProfileSettingEntity.Setting_Name = Model.st_Name;
                        _ProfileSettingEntity.Setting_Value_1 = Model.st_Value_1;
                        _ProfileSettingEntity.Setting_Value_2 = Model.st_Value_2;
                        _ProfileSettingEntity.Setting_Value_3 = Model.st_Value_3;
                        _ProfileSettingEntity.User_Id = Model.user_id;
                    }
                }

                _clientResponse.IsStatus = true;
                _clientResponse.Response = _ProfileSettingEntity;
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.IsStatus = false;
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.ToString();
                _clientResponse.Response = null;
            }
            return _clientResponse;
        }
    }
}
