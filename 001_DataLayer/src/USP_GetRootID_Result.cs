/*
 * Holds one row that links a Retailer_id to the string identifiers RootsID, CPRetailerID and
 * SeedRetailerID, along with an LOB string and an optional creation date. The class only stores
 * these values, and none of them is checked here.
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
    public partial class USP_GetRootID_Result
    {

        #region Primitive Properties

        public string Retailer_id
        {
            get;
            set;
        }

        public string RootsID
        {
            get;
            set;
        }

        public string CPRetailerID
        {
            get;
            set;
        }

        public string SeedRetailerID
        {
            get;
            set;
        }

        public string LOB
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedOn is the only member that is not a string, and it may be null, so check it
        /// before formatting or comparing it.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> CreatedOn
        {
            get;
            set;
        }

        #endregion

    }

}
