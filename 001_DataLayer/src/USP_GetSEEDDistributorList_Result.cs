/*
 * Pairs two strings, dis_code and dis_name, that start as null. The class stores them without
 * checking them, and nothing here prevents two instances from sharing the same dis_code.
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
    public partial class USP_GetSEEDDistributorList_Result
    {

        #region Primitive Properties

        public string dis_code
        {
            get;
            set;
        }

        public string dis_name
        {
            get;
            set;
        }

        #endregion

    }

}
