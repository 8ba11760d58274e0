/*
 * Holds one retailer status row: identity and contact strings, location, a text VerificationStatus
 * with an optional numeric VerificationCode, and two sub-territory codes. Each member can be set
 * independently of the others.
 */
namespace DataLayer
{
    using System;
    using System.Data.Common;
    using System.Data.Entity;
    using System.Data.Entity.Core.EntityClient;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    #pragma warning disable 1591
    #pragma warning restore 1591


    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class USP_SelectRetailerStatus_Result
    {

        #region Primitive Properties

        public string Retailer_id
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Firm_Name
        {
            get;
            set;
        }

        public string Primary_Mobile
        {
            get;
            set;
        }

        public string State
        {
            get;
            set;
        }

        public string District
        {
            get;
            set;
        }

        public string VerificationStatus
        {
            get;
            set;
        }

        /// <summary>
        /// VerificationCode sits next to the text VerificationStatus, but nothing here keeps the
        /// two in step, so code that reads one cannot assume the other matches.
        /// </summary>
        public global::System.Nullable<int> VerificationCode
        {
            get;
            set;
        }

        /// <summary>
        /// SubTerritoryCode and SEED_SubTerritoryCode are separate strings, and either may be null
        /// while the other is set.
        /// </summary>
        public string SubTerritoryCode
        {
            get;
            set;
        }

        public string SEED_SubTerritoryCode
        {
            get;
            set;
        }

        #endregion

    }

}
