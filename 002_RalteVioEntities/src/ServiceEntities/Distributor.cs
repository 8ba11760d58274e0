/*
 * Data contracts that make up a distributor's detail view. DistributorDetailEntity is the root: it
 * holds the distributor's own record, sale figures as type and value pairs, month-by-month splits
 * and product-wise splits, each given once for revenue and once for RC. Month data comes in two
 * shapes: rows with twelve month columns per product and year, held in current and previous year
 * lists, and a single year with twelve plain month fields, grouped into four current and previous
 * year sets. Dist_Detail_Prod_Detail_entity is a flat per-product, per-month row with quantity and
 * revenue.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
 
 namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class DistributorDetailEntity
    {
        /// <summary>
        /// Revenue and RC share the Dist_MonthSplit shape, so code that fills one can fill the
        /// other the same way.
        /// </summary>
        [DataMember]
        public Dist_MonthSplit MonthWiseSplitRevenue { get; set; }
         
        [DataMember]
        public Dist_MonthSplit MonthWiseSplitRC { get; set; }
 
        [DataMember]
        public Dist_ProductWiseSplit ProductWiseRevenueSplit { get; set; }
 
        [DataMember]
        public Dist_ProductWiseSplit ProductWiseRCSplit { get; set; }
 
        [DataMember]
        public List<Dist_sale> Dist_Sale { get; set; }
 
        [DataMember]
        public DistributorEntity Dist_Data { get; set; }

        [DataMember]
        public Dist_WholeYearMonthOnly MonthOnly { get; set; }
 
    }

    [DataContract]
    public class Dist_sale
    {
        [DataMember]
        public string Type { get; set; }
        [DataMember]
        public decimal Value { get; set; }
    }
    [DataContract]
    public class Dist_ProductWiseSplitEntity
    {
        [DataMember]
        public string Product_Name { get; set; }
        [DataMember]
        public decimal Revenue { get; set; }
    }
     [DataContract]
    public class Dist_ProductWiseSplit
    {
        /// <summary>
        /// Three lists of product and revenue pairs: the whole previous year, the previous year to
        /// date and the current year to date.
        /// </summary>
        [DataMember]
        public List<Dist_ProductWiseSplitEntity> FullLastYear { get; set; }
        [DataMember]
        public List<Dist_ProductWiseSplitEntity> YTDLastYear { get; set; }
        [DataMember]
        public List<Dist_ProductWiseSplitEntity> YTDCurrentYear { get; set; }
    }
     [DataContract]
     public class Dist_ProductSplitCurrentYearvsPreviousYear
     {
         [DataMember]
         public string ProductName { get; set; }

         /// <summary>
         /// Uses double while the other revenue fields in this file use decimal, so values moved
         /// between them need a conversion.
         /// </summary>
         [DataMember]
         public double currentYearRevenue { get; set; }
         
         [DataMember]
         public double PreviousYearRevenue { get; set; }
     }

    [DataContract]
    public class Dist_MonthSplit
    {
        [DataMember]
        public List<Dist_MonthData> CurrentYear { get; set; }
        [DataMember]
        public List<Dist_MonthData> PreviousYear { get; set; }
    }
    [DataContract]
    public class Dist_MonthData
    {
        /// <summary>
        /// With no Order set, DataContractSerializer writes members in alphabetical order of their
        /// names; the numeric prefixes make that order run Jan to Dec, followed by Product and then
        /// year.
        /// </summary>
        [DataMember]
        public decimal Month01_JAN { get; set; }
        [DataMember]
        public decimal Month02_FEB { get; set; }
        [DataMember]
        public decimal Month03_MAR { get; set; }
        [DataMember]
        public decimal Month04_APR { get; set; }
        [DataMember]
        public decimal Month05_MAY { get; set; }
        [DataMember]
        public decimal Month06_JUN { get; set; }
        [DataMember]
        public decimal Month07_JUL { get; set; }
        [DataMember]
        public decimal Month08_AUG { get; set; }
        [DataMember]
        public decimal Month09_SEP { get; set; }
        [DataMember]
        public decimal Month10_OCT { get; set; }
        [DataMember]
        public decimal Month11_NOV { get; set; }
        [DataMember]
        public decimal Month12_DEC { get; set; }
        [DataMember]
        public string Product { get; set; }
        /// <summary>
        /// The year these months belong to, as an int, while Dist_MonthWiseSplit keeps its Year as
        /// a string.
        /// </summary>
        [DataMember]
        public int year { get; set; }
    }


    [DataContract]
    public class DistOnlyMonthSplit
    {
        /// <summary>
        /// Month is free text with no fixed format or set of allowed values.
        /// </summary>
        [DataMember]
        public string Month { get; set; }
        [DataMember]
        public decimal Revenue { get; set; }
    }
    [DataContract]
    public class Dist_WholeYearMonthOnly
    {
        [DataMember]
        public Dist_MonthWiseSplit _MonthOnlyRCCurrentYear { get; set; }
        [DataMember]
        public Dist_MonthWiseSplit _MonthOnlyRCPreviousYear { get; set; }
        [DataMember]
        public Dist_MonthWiseSplit _MonthOnlyRevenueCurrentYear { get; set; }
        [DataMember]
        public Dist_MonthWiseSplit _MonthOnlyRevenuePreviousYear { get; set; }
    }

    [DataContract]
    public class Dist_MonthWiseSplit
    {
        [DataMember]
        public string Year { get; set; }

        /// <summary>
        /// Unlike Dist_MonthData, these names sort alphabetically as Apr, Aug, Dec and so on, so
        /// serialized output is not in calendar order and readers should match months by name.
        /// </summary>
        [DataMember]
        public decimal Jan { get; set; }
        [DataMember]
        public decimal Feb { get; set; }
        [DataMember]
        public decimal Mar { get; set; }
        [DataMember]
        public decimal Apr { get; set; }
        [DataMember]
        public decimal May { get; set; }
        [DataMember]
        public decimal Jun { get; set; }
        [DataMember]
        public decimal Jul { get; set; }
        [DataMember]
        public decimal Aug { get; set; }
        [DataMember]
        public decimal Sep { get; set; }
        [DataMember]
        public decimal Oct { get; set; }
        [DataMember]
        public decimal Nov { get; set; }
        [DataMember]
        public decimal Dec { get; set; }
    }

    [DataContract]
    public class Dist_Detail_Prod_Detail_entity
    {
        [DataMember]
        public int prod_id { get; set; }
        [DataMember]
        public string prod_name { get; set; }
        [DataMember]
        public string Prod_company { get; set; }
        [DataMember]
        public string UOM { get; set; }
        [DataMember]
        public long User_id { get; set; }
        [DataMember]
        public string bp_id { get; set; }
        [DataMember]
        public int sd_year { get; set; }
        [DataMember]
        public string sd_month { get; set; }
        [DataMember]
        public string sd_type { get; set; }
        /// <summary>
        /// Nullable, so a missing quantity stays null, while sd_revenue reads 0 when it is never
        /// set.
        /// </summary>
        [DataMember]
        public decimal? sd_Qty { get; set; }
        [DataMember]
        public decimal sd_revenue { get; set; }
    }
}
