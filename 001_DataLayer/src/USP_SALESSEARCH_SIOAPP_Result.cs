/*
 * Holds one sales row combining product quantities with audit text fields and the
 * Retailer_Sales_ID and RetailerId keys. It shares ProductId and the three quantity fields with
 * USP_SALESSEARCH_SIOAPPFORPRODUCT_Result, but there InputQty is a non-nullable int, while here it
 * is decimal?, and the name is held in prod_name rather than Product.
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
    public partial class USP_SALESSEARCH_SIOAPP_Result
    {

        #region Primitive Properties

        /// <summary>
        /// ProductId and Retailer_Sales_ID are non-nullable decimals, so an unset instance reads 0m
        /// for both. Converting either to int truncates any fraction and throws OverflowException
        /// outside the int range.
        /// </summary>
        public decimal ProductId
        {
            get;
            set;
        }

        public string prod_name
        {
            get;
            set;
        }

        /// <summary>
        /// All three quantities may be null, so as decimal? arithmetic, 4m plus null gives null.
        /// Use GetValueOrDefault() when a missing quantity should count as zero.
        /// </summary>
        public global::System.Nullable<decimal> InputQty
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

        public string CreatedBy
        {
            get;
            set;
        }

        /// <summary>
        /// CreatedOn, DATE and ModifiedOn are strings, so any date comparison or sort needs parsing
        /// first.
        /// </summary>
        public string CreatedOn
        {
            get;
            set;
        }

        public string Data_Entry_Method
        {
            get;
            set;
        }

        public string DATE
        {
            get;
            set;
        }

        public string Dis_code
        {
            get;
            set;
        }

        public string ModifiedBy
        {
            get;
            set;
        }

        public string ModifiedOn
        {
            get;
            set;
        }

        public decimal Retailer_Sales_ID
        {
            get;
            set;
        }

        public string RetailerId
        {
            get;
            set;
        }

        #endregion

    }

}
