/*
 * One dashboard metric per row for a User_Id: a component name and type, a nullable double Value,
 * and its Unit.
 */
using System;

namespace DataLayer
{
    public partial class User_DashBoard
    {
        public Nullable<long> User_Id { get; set; }
        public string DB_Component { get; set; }
        public string DB_Component_Type { get; set; }
        public Nullable<double> Value { get; set; }
        public string Unit { get; set; }
    }
}
