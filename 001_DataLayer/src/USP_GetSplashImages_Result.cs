/*
 * Holds one image row with Name, ImageUrl, CreatedOn and IsActive, all stored as strings with no
 * parsing or checks.
 */
namespace DataLayer
{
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
    public partial class USP_GetSplashImages_Result
    {

        #region Primitive Properties

        public string Name
        {
            get;
            set;
        }

        public string ImageUrl
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedOn is text rather than a DateTime, so it must be parsed before any date
        /// arithmetic or chronological sort.
        /// </summary>
        public string CreatedOn
        {
            get;
            set;
        }

        /// <summary>
        /// IsActive is a string, not a bool, so a check must compare its text. No accepted values
        /// are fixed here, and a null counts as neither.
        /// </summary>
        public string IsActive
        {
            get;
            set;
        }

        #endregion

    }

}
