/*
 * Product list row: a ProductID and a ProductName, both strings.
 */
namespace DataLayer
{
    public partial class sp_getAcreNext_Product_Result
    {
        public string ProductID { get; set; }
        public string ProductName { get; set; }
    }
}
