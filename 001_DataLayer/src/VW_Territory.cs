/*
 * Links a Territory_Code to a responsible code and name and to a Region_Code; every member except
 * the name is a plain int, so unset values read 0.
 */
namespace DataLayer
{
    public class VW_Territory
    {
        public int Territory_Code { get; set; }
        public int Sales_Responsible_Code { get; set; }
        public string Sales_Responsible_Name { get; set; }
        public int Region_Code { get; set; }
    }
}
