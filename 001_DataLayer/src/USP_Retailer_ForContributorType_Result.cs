/*
 * Holds one retailer row with its identifier, firm name, mobile number, dis_name and dis_code,
 * district, contributor and counter types, and a YEAR. Every member is a string, so the class
 * applies no typing, parsing or validation, and each value starts as null.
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
    public partial class USP_Retailer_ForContributorType_Result
    {

        #region Primitive Properties

        public string Retailer_id
        {
            get;
            set;
        }

        public string Firm_Name
        {
            get;
            set;
        }

        public string Primary_Mobile
        {
            get;
            set;
        }

        public string dis_name
        {
            get;
            set;
        }

        public string dis_code
        {
            get;
            set;
        }

        public string District
        {
            get;
            set;
        }

        /// <summary>
        /// Contributor_Type and Counter_Type are free text here, so grouping by them is
        /// case-sensitive and splits values that differ only in spacing.
        /// </summary>
        public string Contributor_Type
        {
            get;
            set;
        }

        public string Counter_Type
        {
            get;
            set;
        }

        /// <summary>
        /// YEAR is a string, so filters compare text. A trailing space makes two equal-looking
        /// years unequal, and ordering is by character, so trim and parse before any range test.
        /// </summary>
        public string YEAR
        {
            get;
            set;
        }

        #endregion

    }

}
