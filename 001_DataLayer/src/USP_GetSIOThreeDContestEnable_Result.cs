/*
 * Holds one settings row made of Status, three image strings (Image_Url, BannerImage, IconImage),
 * Title, an optional ProgramId and three date-named fields. Every member except ProgramId is a
 * string, which includes the date-named ones.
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
    public partial class USP_GetSIOThreeDContestEnable_Result
    {

        #region Primitive Properties

        public string Status
        {
            get;
            set;
        }

        public string Image_Url
        {
            get;
            set;
        }

        public string BannerImage
        {
            get;
            set;
        }

        /// <summary>
        /// ProgramId is the only typed value and may be null, so matching it against an int needs
        /// HasValue or a comparison against int?.
        /// </summary>
        public global::System.Nullable<int> ProgramId
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        }

        /// <summary>
        /// RoundStartDate, RoundEndDate and CollateralDate are text, so they compare by character,
        /// not by time. For example, "10" sorts before "9" because '1' &lt; '9'. Parse them before
        /// ordering them or testing a range.
        /// </summary>
        public string RoundStartDate
        {
            get;
            set;
        }

        public string RoundEndDate
        {
            get;
            set;
        }

        public string CollateralDate
        {
            get;
            set;
        }

        public string IconImage
        {
            get;
            set;
        }

        #endregion

    }

}
