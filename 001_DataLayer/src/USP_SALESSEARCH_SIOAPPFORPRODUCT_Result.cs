/*
 * Holds one product quantity row: a decimal ProductId, product name, UOM, a required int InputQty,
 * and optional decimal ScanQty and TotalQty. Nothing here checks that TotalQty equals InputQty
 * plus ScanQty.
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
    public partial class USP_SALESSEARCH_SIOAPPFORPRODUCT_Result
    {

        #region Primitive Properties

        public decimal ProductId
        {
            get;
            set;
        }

        public string Product
        {
            get;
            set;
        }

        public string UOM
        {
            get;
            set;
        }

        /// <summary>
        /// InputQty is an int, while the two other quantities are decimal?. Mixed sums promote to
        /// decimal: 3 plus 2.5m gives 5.5m, and 3 plus a null decimal? gives null.
        /// </summary>
        public int InputQty
        {
            get;
            set;
        }

        public global::System.Nullable<decimal> ScanQty
        {
            get;
            set;
        }

        public global::System.Nullable<decimal> TotalQty
        {
            get;
            set;
        }

        #endregion

    }

}
