/*
 * Holds a single Allow_Entry string, with no check on its value.
 */
namespace DataLayer
{
    public class VW_Sales_Entry_For
    {
        public string Allow_Entry { get; set; }
    }
}
