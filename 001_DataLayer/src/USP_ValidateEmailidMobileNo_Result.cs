/*
 * Holds a validation outcome as a text Message and an int Status.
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
    public partial class USP_ValidateEmailidMobileNo_Result
    {

        #region Primitive Properties

        public string Message
        {
            get;
            set;
        }

        /// <summary>
        /// Status is non-nullable, so an instance never filled in reports 0, which cannot be told
        /// apart from a real status of 0.
        /// </summary>
        public int Status
        {
            get;
            set;
        }

        #endregion

    }

}
