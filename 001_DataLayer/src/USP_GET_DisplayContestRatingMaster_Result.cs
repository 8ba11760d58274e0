/*
 * Carries one rating row with a text Rating, an optional CouponCount and a msg string, and does
 * nothing beyond storing them.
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
    public partial class USP_GET_DisplayContestRatingMaster_Result
    {

        #region Primitive Properties

        public string Rating
        {
            get;
            set;
        }

        /// <summary>
        /// CouponCount is nullable, so summing it needs GetValueOrDefault(): as int? arithmetic, 5
        /// + null gives null, not 5.
        /// </summary>
        public global::System.Nullable<int> CouponCount
        {
            get;
            set;
        }

        public string msg
        {
            get;
            set;
        }

        #endregion

    }

}
