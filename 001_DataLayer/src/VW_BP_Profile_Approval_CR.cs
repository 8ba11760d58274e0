namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_BP_Profile_Approval_CR
    {
        /// <summary>
        /// CR key with a nullable bool status.
        /// </summary>
        public decimal CR_IDKey { get; set; }
        public Nullable<bool> RequestStatus { get; set; }
    }
}
