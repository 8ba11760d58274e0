/*
 * Holds one labelled entry: a text label, a colour string and a nullable double percentage.
 */
namespace DataLayer
{
    using System;
    
    public partial class usp_getCPBusinessPlanPieChartInfo_Result
    {
        public string ChemicalPesticide { get; set; }
        public string CPColor { get; set; }
        public Nullable<double> Percentage { get; set; }
    }
}
