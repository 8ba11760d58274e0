/*
 * Row shape for per-user dashboard figures: a component name and type with an optional numeric
 * value and its unit.
 */
using System;

namespace DataLayer
{
    public class VW_User_Dashboard
    {
        public Nullable<long> User_Id { get; set; }
        public string DB_Component { get; set; }
        public string DB_Component_Type { get; set; }
        public Nullable<double> Value { get; set; }
        public string Unit { get; set; }
    }
}
