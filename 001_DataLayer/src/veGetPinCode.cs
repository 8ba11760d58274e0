namespace DataLayer
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class veGetPinCode
    {
        /// <summary>
        /// Pincode as a long drops any leading zeros.
        /// </summary>
        public long Pincode { get; set; }
        public int Emp_Id { get; set; }
    }
}
