/*
 * Row type that RC_MobileEntities.USP_Check_Retailer_Master_Mobile materializes, one instance per
 * row the procedure returns for a mobile and asset code.
 */
using System;

namespace DataLayer
{
    public partial class USP_Check_Retailer_Master_Mobile_Result
    {
        public string RootsID { get; set; }
        public string CPRetailerID { get; set; }
        public string SEEDRetailerID { get; set; }
        public string LOB { get; set; }
        public string LCN { get; set; }
        public Nullable<int> Status { get; set; }
        public Nullable<int> Verification_Code { get; set; }
        /// <summary>
        /// IsNewRetailer and IsPartialRetailer are strings, not bools, unlike the nullable bool
        /// IsRetailerDeleted below.
        /// </summary>
        public string IsNewRetailer { get; set; }
        public string IsPartialRetailer { get; set; }
        public string RetailerType { get; set; }
        public Nullable<bool> IsRetailerDeleted { get; set; }
    }
}
