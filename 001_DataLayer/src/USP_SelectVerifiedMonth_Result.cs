/*
 * Holds two int values, Month and MonthSD. Both are non-nullable, so an unset instance reports 0
 * for each, and no range such as 1 to 12 is enforced.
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
    public partial class USP_SelectVerifiedMonth_Result
    {

        #region Primitive Properties

        public int Month
        {
            get;
            set;
        }

        public int MonthSD
        {
            get;
            set;
        }

        #endregion

    }

}
