/*
 * Pairs SubTerritoryCode with SubTerritoryName. Both are strings that start as null, and the class
 * stores them without any lookup or validation. String equality between codes is case-sensitive
 * and counts surrounding spaces, so trim and normalise case before matching.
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
    public partial class USP_GetSubTerritoryByPincode_Result
    {

        #region Primitive Properties

        public string SubTerritoryCode
        {
            get;
            set;
        }

        public string SubTerritoryName
        {
            get;
            set;
        }

        #endregion

    }

}
