/*
 * Holds one employee row: a decimal Login_ID and an EMP_NAME string.
 */
namespace DataLayer
{
    public partial class GETEmployeeDetail
    {
        public decimal Login_ID { get; set; }
        public string EMP_NAME { get; set; }
    }
}
