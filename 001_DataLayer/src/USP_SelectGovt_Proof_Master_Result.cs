/*
 * Pairs a short Code with a text Name and does nothing else with them.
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
    public partial class USP_SelectGovt_Proof_Master_Result
    {

        #region Primitive Properties

        /// <summary>
        /// Code is a short, so it holds only -32768 to 32767 and reads 0 when unset. A larger int
        /// must be checked before being cast down.
        /// </summary>
        public short Code
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        #endregion

    }

}
