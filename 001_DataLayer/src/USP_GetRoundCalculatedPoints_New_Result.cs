/*
 * Holds one round's points row: an EvaluationStatus text, optional decimal points, a required
 * RoundID, the round name, and optional start date, end date and ProgramId. It matches
 * USP_GetRoundCalculatedPoints_Result except that EvaluationStatus replaces Column1 and ProgramId
 * is added.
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
    public partial class USP_GetRoundCalculatedPoints_New_Result
    {

        #region Primitive Properties

        public string EvaluationStatus
        {
            get;
            set;
        }

        /// <summary>
        /// RoundPoints is a nullable decimal, so a round without points stays null instead of 0m. A
        /// total must decide whether to skip such rows or count them as zero.
        /// </summary>
        public global::System.Nullable<decimal> RoundPoints
        {
            get;
            set;
        }

        /// <summary>
        /// RoundID is a non-nullable int and reads 0 when it was never assigned.
        /// </summary>
        public int RoundID
        {
            get;
            set;
        }

        public string RountName
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> StartDate
        {
            get;
            set;
        }

        public global::System.Nullable<global::System.DateTime> EndDate
        {
            get;
            set;
        }

        public global::System.Nullable<int> ProgramId
        {
            get;
            set;
        }

        #endregion

    }

}
