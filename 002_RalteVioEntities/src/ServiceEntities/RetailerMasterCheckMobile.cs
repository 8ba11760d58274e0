/*
 * Lookup result bundling a retailer's ids, LOB and LCN values, status, verification code, new and
 * partial flags, retailer type, help-desk email, toll-free number and a deleted flag.
 */
using System;
using System.Runtime.Serialization;

namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class RetailerMasterCheckMobile
    {
        [DataMember]
        public string RootsID { get; set; }
        [DataMember]
        public string CPRetailerID { get; set; }

        [DataMember]
        public string SEEDRetailerID { get; set; }

        [DataMember]
        public string LOB { get; set; }
        
        [DataMember]
        public string LCN { get; set; }

        /// <summary>
        /// Status and VerificationCode are nullable and serialize as nil when unknown, while
        /// IsRetailerDeleted below is a plain bool that defaults to false.
        /// </summary>
        [DataMember]
        public Nullable<bool> Status { get; set; }

        [DataMember]
        public Nullable<int> VerificationCode { get; set; }

        /// <summary>
        /// IsNewRetailer and IsPartialRetailer are strings, not bools, so callers compare text
        /// rather than test a flag.
        /// </summary>
        [DataMember]
        public string IsNewRetailer { get; set; }

        [DataMember]
        public string IsPartialRetailer { get; set; }

        [DataMember]
        public string RetailerType { get; set; }

       [DataMember]
        public string HelpDeskEmail { get; set; }

        [DataMember]
        public string TollFree { get; set; }

        [DataMember]
        public bool IsRetailerDeleted { get; set; }
       
    }
}
