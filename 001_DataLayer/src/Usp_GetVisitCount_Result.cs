/*
 * Holds one visit row: a required visit_id, the channel, the bp_id and user, planned, actual and
 * rescheduled dates, two rating strings, an optional order value and a status text. Only visit_id
 * is non-nullable, so every other typed value may be null.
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
    public partial class Usp_GetVisitCount_Result
    {

        #region Primitive Properties

        public int visit_id
        {
            get;
            set;
        }

        public string visit_input_channel
        {
            get;
            set;
        }

        public string bp_id
        {
            get;
            set;
        }

        /// <summary>
        /// user_id is an int?, while the retailer classes hold User_Id as long?. Moving a long into
        /// it needs an explicit cast, which wraps silently (or throws under checked) above
        /// 2147483647.
        /// </summary>
        public global::System.Nullable<int> user_id
        {
            get;
            set;
        }

        /// <summary>
        /// visit_plan_dt, visit_actual_dt and visit_rsch_dt are each optional. A lateness figure
        /// such as actual minus plan is a TimeSpan?, and it is null whenever either date is
        /// missing.
        /// </summary>
        public global::System.Nullable<global::System.DateTime> visit_plan_dt
        {
            get;
            set;
        }

        public string visit_rating_1
        {
            get;
            set;
        }

        public string visit_rating_2
        {
            get;
            set;
        }

        /// <summary>
        /// visit_order_val is a nullable decimal. Summing orders with Sum() skips nulls, so a visit
        /// without a value adds nothing.
        /// </summary>
        public global::System.Nullable<decimal> visit_order_val
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> visit_actual_dt
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> visit_rsch_dt
        {
            get;
            set;
        }

        public string visit_status
        {
            get;
            set;
        }

        #endregion

    }

}
