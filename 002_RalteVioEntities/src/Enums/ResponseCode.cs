/*
 * Enumerates the numeric result codes a caller can return or compare. Success is 1, Error is 0,
 * and every other member has its own value from 101 to 179.
 */
using System;

namespace RalteVio.Entities.Enums
{
    public enum ResponseCode
    {
        Exception = 101,
        InvalidUser = 102,
        /// <summary>
        /// This member is placed after 101 and 102 but has the value 1. A member's number comes
        /// from its initializer, not its position, so reordering members changes nothing, while
        /// changing a number changes what gets stored or sent.
        /// </summary>
        Success = 1,
        Error = 0,
        NullOrEmpty = 103,
        SessionExpired = 104,
        IncompleteRequest = 105,
        NoList=106,
        UNAUTHORISED_ACESS = 107,
        ImageCorrupted = 108,
        EventNotAdded=109,
        PhotoUploaded=110,
        EventAddedWithotPhoto=111,
        ImageUploadingFailed=112,
        PhotoUploadFailed=113,
        AlbumAdded=114,
        EVENT_DELETE_SUCCESS=115,
        SUBEVENT_DELETE_SUCCESS=116,
        EVENT_UPDATED_SUCCESS=117,
        SUBEVENT_UPDATED_SUCCESS=118,
        SUCESS_UPDATED=119,    
        SubeventAdded=120,
        EventAdded=121, 
        SIGNUP_SUCCESS=122,
        SIGNUP_FAILURE=123,     
        SUBEVENT_UPDATED_FAILURE = 125, 
        UPDATED_FAILURE=126,
        /// <summary>
        /// 124 is declared after 125 and 126. A new member needs a number that no other member
        /// uses, because C# accepts two names with one value, and converting that value back to
        /// text can then show either name.
        /// </summary>
        NOTE_UPDATE_SUCCESS=124, 
        ISLastEvent = 127,
        NotLastEvent = 128,
        CHECKLIST_SUCCESS=129,
        INVALID_EMAILID=130,
        PasswordMismatch=131,
        CHECKLIST_EXIST=132,
        AlbumExist=133,
        NoAssistant=134,
        ASSISTANT_ADDED=135,
        ASSISTANT_FAILURE=136,
        DELETECHECKLIST_SUCCESS=137,
        IS_PHOTOGRAPHER=138,
        EVENT_DELETE_FAILED=139,
        NotActiveAccount=140,
        PlanNotExist=141,
        TrasactionNotFound=142,
        /// <summary>
        /// 143 and 144 belong to no member, so casting either one gives an unnamed value for which
        /// Enum.IsDefined returns false.
        /// </summary>
        NoWeddingAvailable = 145, 
        CONTACT_PHOTOGRAPHER = 146,
        PlanExpired = 147,
        NoPlan = 148,
        CLIENT_EXIXT = 149,
        PBCardNotAvailable = 150,
        MobileNoAssociatedWithRetailer = 151,
        MobileNoAssociatedWithOtherUser = 152,
        CardNotAvailableForUser = 153,
        CatchBlock = 154,
        DBError = 155,
        DataNotAvailable = 156,
        ErrorInSendingSMS = 157,
        ExceptionOccur = 158,
        Fail = 159,
        Failed = 160,
        Failure = 161,
        InternalServerError = 162,
        Invalid = 163,
        MobileNumberNotAvlb = 164,
        NORecordFound = 165,
        NotFound = 166,
        NotSuccess = 167,
        PBNotAvailable = 168,
        REQUEST_ACKNOWLEDGED = 169,
        RecordNotFound = 170,
        RetailerAlreadyEnrolled = 171,
        SORRY_YOUR_ACCOUNT_IS_DEACTIVATED_PLEASE_CONTACT_TO_SYSTEM_ADMINISTRATOR = 172,
        UNKNOWN = 173,
        USERNOTFOUND = 174,
        UnAuthenticated = 175,
        UserNotRegistered = 176,
        WRONGPASSWORD = 177,
        YOUR_ACCOUNT_DOES_NOT_HAVE_ACCESS_TO_ACTIVE_PHARMA = 178,
        productCodeAllReadyexits = 179,
    }
}
