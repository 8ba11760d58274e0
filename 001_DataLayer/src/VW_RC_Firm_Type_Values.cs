/*
 * Holds one name/value pair of strings; either is null until set.
 */
namespace DataLayer
{
    public partial class VW_RC_Firm_Type_Values
    {
        public string Field_Name { get; set; }
        public string Field_Value { get; set; }
    }
}
