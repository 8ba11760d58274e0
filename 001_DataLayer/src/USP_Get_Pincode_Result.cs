/*
 * Holds one row that maps a numeric Pincode to four text fields: mandal, Area, District and State.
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
    public partial class USP_Get_Pincode_Result
    {

        #region Primitive Properties

        /// <summary>
        /// Pincode is a non-nullable long, so it reads 0 when unset and cannot keep leading zeros:
        /// text such as "0123" parsed into it comes back as 123, so pad it again if the text form
        /// matters.
        /// </summary>
        public long Pincode
        {
            get;
            set;
        }

        public string mandal
        {
            get;
            set;
        }

        public string Area
        {
            get;
            set;
        }

        public string District
        {
            get;
            set;
        }

        public string State
        {
            get;
            set;
        }

        #endregion

    }

}
