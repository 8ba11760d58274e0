/*
 * Holds one row made of a text Column1, optional decimal RoundPoints, a required RoundID, the
 * round name, and optional start and end dates. No member carries any logic.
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
    public partial class USP_GetRoundCalculatedPoints_Result
    {

        #region Primitive Properties

        public string Column1
        {
            get;
            set;
        }

        /// <summary>
        /// RoundPoints may be null. Sum() over a sequence of decimal? skips the nulls, so rows that
        /// are null and rows that are 0 add up the same.
        /// </summary>
        public global::System.Nullable<decimal> RoundPoints
        {
            get;
            set;
        }

        public int RoundID
        {
            get;
            set;
        }

        public string RountName
        {
            get;
            set;
        }

        /// <summary>
        /// StartDate and EndDate are both optional, and nothing here checks that StartDate comes
        /// first, so a caller that needs a valid range must check nulls and order itself.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> EndDate
        {
            get;
            set;
        }

        #endregion

    }

}
