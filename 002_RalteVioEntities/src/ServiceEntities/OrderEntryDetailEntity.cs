/*
 * Declares data contracts for sales entry and sales validation. They cover a sales line per
 * retailer and product, a product list with scanned and total quantities, and a validation record
 * that nests per-product totals, which in turn nest per-retailer quantities.
 * DataContractSerializer writes only members marked DataMember, and here each goes out under its
 * own property name, so renaming a property changes the serialized name. Dates and audit stamps
 * are plain strings, so these contracts neither parse nor check them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace RalteVio.Entities.ServiceEntities
{
    /// <summary>
    /// One sales line for a retailer and a product. Members missing from incoming data keep their
    /// defaults, so an absent quantity reads as 0 and an absent string as null.
    /// </summary>
    [DataContract]
    public class SalesEntryDetailEntity
    {
        [DataMember]
        public long Retailer_Sales_ID { get; set; }
        [DataMember]
        public string Dis_code { get; set; }
        [DataMember]
        public string RetailerId { get; set; }
        [DataMember]
        public string Date { get; set; }
        [DataMember]
        public int ProductId { get; set; }
        [DataMember]
        public string productName { get; set; }
        [DataMember]
        public decimal InputQty { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string CreatedOn { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public string ModifiedOn { get; set; }
        [DataMember]
        public string Data_Entry_Method { get; set; }
        [DataMember]
        public string RecordStatus { get; set; }
        [DataMember]
        public decimal ScanQty { get; set; }
        [DataMember]
        public decimal TotalQty { get; set; }
    }

    /// <summary>
    /// Here the product id is the string prod_id, while SalesEntryDetailEntity uses the int
    /// ProductId, so matching the two needs a conversion.
    /// </summary>
    [DataContract]
    public class SalesEntryProductList
    {
        [DataMember]
        public string prod_id { get; set; }

        [DataMember]
        public string prod_name { get; set; }
        [DataMember]
        public string UOM { get; set; }

        [DataMember]
        public decimal ScanQty { get; set; }
        [DataMember]
        public decimal TotalQty { get; set; }
    }

    /// <summary>
    /// Pairs one validation header with its product list. The leading underscores are part of the
    /// serialized member names, so clients must send them exactly.
    /// </summary>
    [DataContract]
    public class SalesValidationEntity
    {
        [DataMember]
        public SalesValidationDetailsEntity _saleValidationDetails { get; set; }
        [DataMember]
        public List<ValidationProductEntity> _ValidationProductEntity { get; set; }
    }



    /// <summary>
    /// Its serialized names differ from SalesValidationDetailsEntity (VarifierL1 versus
    /// Verifier_L1, L1Month versus L1_Month), so data moving between the two must be copied field
    /// by field.
    /// </summary>
    [DataContract]
    public class SalesValidationAddEntity
    {
        [DataMember]
        public string DistributorID { get; set; }
        [DataMember]
        public string ValidationDate { get; set; }
        [DataMember]
        public string VarifierL1 { get; set; }        
        [DataMember]
        public string L1Month { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string TerritoryCode { get; set; }

        [DataMember]
        public string NavId { get; set; }
    }
    /// <summary>
    /// A validation header with four verifier levels, each holding a verifier, a date and a month.
    /// Only levels two to four also carry a reason and a comment, and every value, dates included,
    /// is a string.
    /// </summary>
    [DataContract]
    public class SalesValidationDetailsEntity
    {
        [DataMember]
        public string Validation_ID { get; set; }
        [DataMember]
        public string ValidationDate { get; set; }
        [DataMember]
        public string Verifier_L1 { get; set; }
        [DataMember]
        public string Verifier_L1_Date { get; set; }
        [DataMember]
        public string L1_Month { get; set; }
        [DataMember]
        public string Verifier_L2 { get; set; }
        [DataMember]
        public string Verifier_L2_Date { get; set; }
        [DataMember]
        public string L2_Month { get; set; }
        [DataMember]
        public string Verifier_L3 { get; set; }
        [DataMember]
        public string Verifier_L3_Date { get; set; }
        [DataMember]
        public string L3_Month { get; set; }
        [DataMember]
        public string Verifier_L4 { get; set; }
        [DataMember]
        public string Verifier_L4_Date { get; set; }
        [DataMember]
        public string L4_Month { get; set; }
        [DataMember]
        public string CreatedBy { get; set; }
        [DataMember]
        public string CreatedOn { get; set; }
        [DataMember]
        public string ModifiedBy { get; set; }
        [DataMember]
        public string ModifiedOn { get; set; }
        [DataMember]
        public string RecordStatus { get; set; }
        [DataMember]
        public string L2_Reason { get; set; }
        [DataMember]
        public string L2_Comment { get; set; }
        [DataMember]
        public string L3_Reason { get; set; }
        [DataMember]
        public string L3_Comment { get; set; }
        [DataMember]
        public string L4_Reason { get; set; }
        [DataMember]
        public string L4_Comment { get; set; }
        [DataMember]
        public string Mode { get; set; }
        [DataMember]
        public string DistributorID { get; set; }
        [DataMember]
        public string User_Id { get; set; }
        [DataMember]
        public string TerritoryCode { get; set; }
        [DataMember]
        public string PreiousValidationDate { get; set; }
    }

    /// <summary>
    /// Per-product comparison of two decimal totals. ProductDetails holds per-retailer rows for the
    /// product and is null when absent from the data.
    /// </summary>
    [DataContract]
    public class ValidationProductEntity
    {
        [DataMember]
        public int ProductID { get; set; }
        [DataMember]
        public string ProductName { get; set; }
        [DataMember]
        public decimal NavTotal { get; set; }
        [DataMember]
        public decimal RetailerTotal { get; set; }
        [DataMember]
        public List<ValidationProductDetailsEntity> ProductDetails { get; set; }
    }

    [DataContract]
    public class ValidationProductDetailsEntity
    {
        [DataMember]
        public string RetailerID { get; set; }
        [DataMember]
        public string RetailerName { get; set; }
        [DataMember]
        public int ProductID { get; set; }
        [DataMember]
        public string ProductName { get; set; }
        /// <summary>
        /// This is a double, while the totals above are decimal. Converting between them can change
        /// digits; for example, 0.1 has no exact double form.
        /// </summary>
        [DataMember]
        public double ProductQuantity { get; set; }
    }

    /// <summary>
    /// Carries a product id and a decimal quantity under a Type string; nothing in this contract
    /// limits which Type values appear.
    /// </summary>
    [DataContract]
    public class SaleValidationProductSaleDetails
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public int ProductID { get; set; }
        [DataMember]
        public decimal Quantity { get; set; }
    }
}
