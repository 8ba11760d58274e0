/*
 * Row shape for one planned or completed visit, with its plan, actual and rescheduled dates,
 * ratings, order value and status.
 */
using System;

namespace DataLayer
{
    public class VW_Visits
    {
        /// <summary>
        /// Only visit_id is non-nullable; user and every date may be missing.
        /// </summary>
        public int visit_id { get; set; }
        public string visit_input_channel { get; set; }
        public string bp_id { get; set; }
        public Nullable<int> user_id { get; set; }
        public Nullable<System.DateTime> visit_plan_dt { get; set; }
        public string visit_rating_1 { get; set; }
        public string visit_rating_2 { get; set; }
        public Nullable<decimal> visit_order_val { get; set; }
        public Nullable<System.DateTime> visit_actual_dt { get; set; }
        public Nullable<System.DateTime> visit_rsch_dt { get; set; }
        public string visit_status { get; set; }
        /// <summary>
        /// Coordinates are held as text, so this class neither parses nor range-checks them.
        /// </summary>
        public string Lat { get; set; }
        public string Long { get; set; }
    }
}
