/*
 * Holds one row with the same property names and types as USP_GETRETAILERSDETAILS_Result, member
 * for member. Values can therefore be copied between the two by name without any conversion. The
 * class stores values only, through auto-implemented properties, and it is partial, so other
 * declarations can extend it.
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
    public partial class USP_GETRETAILERS_Result
    {

        #region Primitive Properties

        /// <summary>
        /// User_Id is nullable, so a missing user stays null. Casting it to long when it has no
        /// value throws InvalidOperationException.
        /// </summary>
        public global::System.Nullable<long> User_Id
        {
            get;
            set;
        }

        /// <summary>
        /// Emp_ID cannot be null and defaults to 0, so 0 also means never set.
        /// </summary>
        public int Emp_ID
        {
            get;
            set;
        }

        public string bp_id
        {
            get;
            set;
        }

        public string bp_owner_name
        {
            get;
            set;
        }

        public string bp_name
        {
            get;
            set;
        }

        public string bp_name_type
        {
            get;
            set;
        }

        public string bp_loyalty_id
        {
            get;
            set;
        }

        public string bp_loyalty_card_type
        {
            get;
            set;
        }

        public string bp_Revenue_Classification
        {
            get;
            set;
        }

        public string bp_add1
        {
            get;
            set;
        }

        public string bp_add2
        {
            get;
            set;
        }

        public string bp_state
        {
            get;
            set;
        }

        public string bp_rmn
        {
            get;
            set;
        }

        public string bp_phone2
        {
            get;
            set;
        }

        public string bp_cat
        {
            get;
            set;
        }

        public string bp_pareto_flag
        {
            get;
            set;
        }

        /// <summary>
        /// The enroll, last-transaction, qualification and last-redeem dates are each optional.
        /// Subtracting two of them gives a TimeSpan?, which is null if either side is null.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> bp_enroll_dt
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> bp_lasttrans_dt
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> bp_qual_dt
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> bp_lastredeem_dt
        {
            get;
            set;
        }

        public string bp_lati
        {
            get;
            set;
        }

        public string bp_long
        {
            get;
            set;
        }

        /// <summary>
        /// bp_status is a nullable bool. Use GetValueOrDefault() to map null to false, or check
        /// HasValue to keep the three cases apart.
        /// </summary>
        public global::System.Nullable<bool> bp_status
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> bp_data_entry_till
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> bp_data_verified_till
        {
            get;
            set;
        }

        public string bp_data_tobeverified_by
        {
            get;
            set;
        }


        #endregion

    }

}
