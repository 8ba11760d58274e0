/*
 * Holds one product line: a name, required target and achieved quantities as doubles, and a unit.
 */
namespace DataLayer
{
    public partial class usp_getCPBusinessPlanBarChartInfo_Result
    {
        public string ProductName { get; set; }
        public double Target_Quntity { get; set; }
        public double Achieved_Quntity { get; set; }
        public string Unit { get; set; }
    }
}
