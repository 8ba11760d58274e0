/*
 * Each method opens its own RC_MobileEntities context for one query or stored-procedure call and
 * fills a new ClientResponse, turning any exception into ResponseCode.Failure with the exception
 * message. Reads come from VW_RC_User_Master and writes go through stored procedures. Dates of
 * birth travel as dd/MM/yyyy strings in both directions, so values returned by
 * GetPersonalProfileDetails can be sent back to UpdatePersonalProfile unchanged. The photo upload
 * first stores the file through FileUploadModel and only then records its URL.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace DataLayer.Models
{
    /// <summary>
    /// Reads and changes the signed-in user's own profile, photo and password through the
    /// RC_MobileEntities context; every call returns a ClientResponse rather than throwing.
    /// </summary>
    public class PersonalProfileModel
    {
        public ClientResponse<PersonalProfileEntity> GetPersonalProfileDetails(int User_Id)
        {
            ClientResponse<PersonalProfileEntity> _clientResponse = new ClientResponse<PersonalProfileEntity>();
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // Takes the first matching row if the view holds several for one user.
                    var user = _RCEntities.VW_RC_User_Master.FirstOrDefault(u => u.User_ID == User_Id);
                    if (user == null)
                    {
                        // A missing user is not an exception: IsStatus is not set and the code
                        // says NORecordFound.
                        _clientResponse.ResponseCode = ResponseCode.NORecordFound;
                        _clientResponse.ResponseMessage = ResponseCode.NORecordFound.ToString();
                        return _clientResponse;
                    }
                    _clientResponse.Response = new PersonalProfileEntity
                    {
                        ProfileDetails = new PersonalProfileDetails
                        {
                            User_ID = user.User_ID ?? 0,
                            Name = user.emp_name,
                            Mobile_no = user.emp_mobile_no,
                            Emailid = user.emp_emailid,
                            ProfilePhoto = user.emp_photo,
                            DOB = user.emp_dob.HasValue ? user.emp_dob.Value.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : ""
                        }
                    };
                }
                // Status is set only after the context is disposed, so a failure while reading or
                // building the response ends in the catch instead.
                _clientResponse.IsStatus = true;
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.Message;
            }
            return _clientResponse;
        }

        /// <summary>
        /// DOB is accepted as dd/MM/yyyy, the form GetPersonalProfileDetails returns; an empty DOB
        /// is stored as NULL.
        /// </summary>
        public ClientResponse<string> UpdatePersonalProfile(PersonalProfileDetails pp)
        {
            ClientResponse<string> _clientResponse = new ClientResponse<string>();
            try
            {
                DateTime? dob = string.IsNullOrEmpty(pp.DOB) ? (DateTime?)null
                    : DateTime.ParseExact(pp.DOB, "dd/MM/yyyy", CultureInfo.InvariantCulture);
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // E-mail and photo are not part of this update; only name, mobile number, date
                    // of birth and the modifier are passed.
                    _RCEntities.USP_UpdatePersonalProfile(pp.User_ID, pp.Name, pp.Mobile_no, pp.ModifiedBy, dob);
                }
                _clientResponse.IsStatus = true;
                _clientResponse.Response = "Updated Sucessfully";
                _clientResponse.ResponseCode = ResponseCode.Success;
                _clientResponse.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.Message;
            }
            return _clientResponse;
        }

        /// <summary>
        /// Stores the raw image bytes under ProfileImage/&lt;UserID&gt;/ and records the returned URL
        /// as the user's photo.
        /// </summary>
        public ClientResponse<string> UploadPersonalProfilePic(string UserID, string Createdby, string Modifiedby, Stream stream)
        {
            // The file name is made unique by the current tick count and always ends in .jpg,
            // whatever the uploaded bytes are.
            ClientResponse<string> _clientResponse = new FileUploadModel().UploadFile(UserID, "ProfilePic_" + DateTime.Now.Ticks + ".jpg", stream);
            if (!_clientResponse.IsStatus)
            {
                // A failed upload is returned as FileUploadModel reported it, without touching the
                // database.
                return _clientResponse;
            }
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // _clientResponse.Response holds the stored file's URL from the upload step.
                    _RCEntities.USP_PesonalImageUpload(UserID, _clientResponse.Response, Createdby, Modifiedby);
                }
            }
            catch (Exception ex)
            {
                // Nothing here removes the already uploaded file when recording its URL fails.
                _clientResponse.IsStatus = false;
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.Message;
            }
            return _clientResponse;
        }

        /// <summary>
        /// USP_ChangePassword returns how many rows it changed: none means the old password did
        /// not match.
        /// </summary>
        public ClientResponse<string> UpdatePassword(ChangePassword _CP)
        {
            ClientResponse<string> _clientResponse = new ClientResponse<string>();
            try
            {
                using (RC_MobileEntities _RCEntities = new RC_MobileEntities())
                {
                    // FirstOrDefault gives null when the procedure returns no row, and
                    // GetValueOrDefault turns that into 0, so it counts as a mismatch.
                    int? changed = _RCEntities.USP_ChangePassword(_CP.User_Id, _CP.NewPassword, _CP.OldPassword).FirstOrDefault();
                    if (changed.GetValueOrDefault() > 0)
                    {
                        _clientResponse.IsStatus = true;
                        _clientResponse.Response = "Password changed";
                        _clientResponse.ResponseCode = ResponseCode.Success;
                        _clientResponse.ResponseMessage = "Success";
                    }
                    else
                    {
                        _clientResponse.ResponseCode = ResponseCode.PasswordMismatch;
                        _clientResponse.ResponseMessage = "Old password does not match";
                    }
                }
            }
            catch (Exception ex)
            {
                _clientResponse.ResponseCode = ResponseCode.Failure;
                _clientResponse.ResponseMessage = ex.Message;
            }
            return _clientResponse;
        }
    }
}
