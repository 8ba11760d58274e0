/*
 * Holds one competitor sales row: a decimal row id, retailer, CID and brand values, a nullable
 * revenue, context and channel text, creator and creation time, then a required product id, name,
 * company, unit and a nullable product status.
 */
namespace DataLayer
{
    using System;
    
    public partial class USP_GetCompetitorSalesDetails_Result
    {
        public decimal AutoID { get; set; }
        public string RetailerId { get; set; }
        public string CID { get; set; }
        public string Brand_Id { get; set; }
        public Nullable<double> Brand_Rev { get; set; }
        public string Context { get; set; }
        public string Channel { get; set; }
        public string CreatedBy { get; set; }
        public Nullable<System.DateTime> CreatedOn { get; set; }
        public int prod_id { get; set; }
        public string prod_name { get; set; }
        public string Prod_company { get; set; }
        public string UOM { get; set; }
        public Nullable<bool> prod_status { get; set; }
    }
}
