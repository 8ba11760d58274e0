/*
 * Plain shapes for syncing farmer data. Data pairs one farmer's BasicDetails with a list of
 * TxtDetails transaction lines, and DataFarmerDetail carries several BasicDetails. Response holds
 * the returned status, identifiers and failed condition, and AcreProduct gives a product id and
 * name. No attributes are used, so name-based serializers take the mixed camelCase and snake_case
 * property names as keys verbatim. Quantities, prices, coordinates and timestamps are all strings.
 */
using System.Collections.Generic;

namespace RalteVio.Entities.ServiceEntities
{
    public class BasicDetails
    {
        public string farmerId { get; set; }
        public string farmerName { get; set; }
        public string farmer_mobile { get; set; }
        public string phonenumber2 { get; set; }
        public string is_new_farmer_added_by_retailer { get; set; }
        public string tehsil_name { get; set; }
        public string village_name { get; set; }
    }

    public class TxtDetails
    {
        public string farmer_mobile { get; set; }
        public string retailerCode { get; set; }
        public string product { get; set; }
        public string quantity { get; set; }
        public string purchasePrice { get; set; }
        public string transactionType { get; set; }
        public string transactionDataTime { get; set; }
        public string tentative_sowing_date { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string retailer_name { get; set; }
        public string retailer_mobile { get; set; }
    }

    public class Data
    {
        /// <summary>
        /// Creates the details object and an empty transaction list up front, so a new Data can be
        /// filled without null checks.
        /// </summary>
        public Data()
        {
            this.basicDetails = new BasicDetails();
            this.txtDetails = new List<TxtDetails>();
        }
        public BasicDetails basicDetails { get; set; }
        public List<TxtDetails> txtDetails { get; set; }
    }

    public class DataFarmerDetail
    {
        /// <summary>
        /// Left uninitialized, so it is null until assigned.
        /// </summary>
        public List<BasicDetails> basicDetails { get; set; }
    }

    public class Response
    {
        public string message { get; set; }
        public string transactionDataTime { get; set; }
        public string status { get; set; }
        public string db_unique_Id { get; set; }
        public string transactionId { get; set; }
        public string condition_Failed { get; set; }
    }
    public class AcreProduct
    {
        public string productID { get; set; }
        public string productName { get; set; }
    }
}
