/*
 * Result row with month strings L1_Month to L4_Month, plus a rejection reason and comment each for
 * the Dist, ASM and SD levels.
 */
namespace DataLayer
{
    public partial class USP_DisplayVerificationDetails_ForSIO_New_App_Result
    {
        /// <summary>
        /// Months are strings here, not the nullable DateTime used by the other validation result
        /// types.
        /// </summary>
        public string L1_Month { get; set; }
        public string Dist_Rejection_Reason { get; set; }
        public string Dist_Rejection_Comment { get; set; }
        public string L2_Month { get; set; }
        public string ASM_Rejection_Reason { get; set; }
        public string ASM_Rejection_Comment { get; set; }
        public string L3_Month { get; set; }
        public string SD_Rejection_Reason { get; set; }
        public string SD_Rejection_Comment { get; set; }
        public string L4_Month { get; set; }
        /// <summary>
        /// SIODate is an int, not a date type, and cannot be null.
        /// </summary>
        public int SIODate { get; set; }
    }
}
