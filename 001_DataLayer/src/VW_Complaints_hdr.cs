/*
 * Holds one complaint header: id, the logging role, user and bp_id, priority, category and
 * subcategory, status, dates, description and an optional cmplnt_tat.
 */
namespace DataLayer
{
    using System;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    public partial class VW_Complaints_hdr
    {
        public string cmplnt_id { get; set; }
        public string cmplnt_logged_by_role { get; set; }
        public Nullable<long> User_Id { get; set; }
        public string bp_id { get; set; }
        public string cmplnt_priority { get; set; }
        public string cmplnt_cat { get; set; }
        public string cmplnt_subcat { get; set; }
        public string cmplnt_status { get; set; }
        public Nullable<System.DateTime> cmplnt_dt { get; set; }
        public string cmplnt_desc { get; set; }
        /// <summary>
        /// cmplnt_tat is an int?, and Cmplnt_res_dt is optional, so open complaints may lack both,
        /// and code that reads them must handle null.
        /// </summary>
        public Nullable<int> cmplnt_tat { get; set; }
        public Nullable<System.DateTime> Cmplnt_res_dt { get; set; }
    }
}
