/*
 * Data contracts for the pre-call view of a retailer. PreCallSection is the aggregate: it gathers
 * product revenue splits, growth figures, month-wise revenue, distributor and contact details,
 * points, sales status, interactions, notifications and retailer details into one object, with
 * each member its own contract type. PreCallRetailerEntity is a smaller row naming a retailer by
 * id, owner, name, address, loyalty id and pareto flag. Figures mix double and decimal types, and
 * date-like values such as AS_On_Date are kept as strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace RalteVio.Entities.ServiceEntities
{
    [DataContract]
    public class PreCallRetailerEntity
    {
        [DataMember]
        public string _bp_id { get; set; }

        [DataMember]
        public string _bp_owner_name { get; set; }

        [DataMember]
        public string _bp_name { get; set; }

        [DataMember]
        public string _bp_add1 { get; set; }

        [DataMember]
        public string _bp_loyalty_id { get; set; }

        [DataMember]
        public string _bp_pareto_flag { get; set; }

    }


    [DataContract]
    public class PreCallSection
    {

        /// <summary>
        /// The three product members use different shapes: this one is a list of named
        /// ProductRevenue groups, ProductwiseSplitList1 is a ProductSplitEntity with year context,
        /// and ProductList is a bare list of per-product year pairs.
        /// </summary>
        [DataMember]
        public List<ProductRevenue> ProductwiseSplitList { get; set; }

        [DataMember]
        public ProductSplitEntity ProductwiseSplitList1 { get; set; }

        [DataMember]
        public RcOverAllGrowth1 RcOverAllGrowthList { get; set; }

        [DataMember]
        public BiggestMonth BiggestMonthList { get; set; }

        [DataMember]
        public DistibutorEntity DistributorList { get; set; }

        [DataMember]
        public RetailerPointEntity RetailerPointList { get; set; }


        [DataMember]
        public List<ProductSplit2014vs2013> ProductList { get; set; }

        [DataMember]
        public SalesEntity SalesEntryList { get; set; }

        [DataMember]
        public MarketIgnitionEntity MarketIgnitionTeamList { get; set; }

        [DataMember]
        public AreaMarketingEntity AreaMarketingManagerList { get; set; }

        [DataMember]
        public IntractionComplaintsEntity IntractionComplaintsList { get; set; }

        [DataMember]
        public List<NotificationEntity> Notification { get; set; }

        [DataMember]
        public RetailerEntity RetailerDetails { get; set; }

        /// <summary>
        /// Same PointDetailProperty type as in the points contracts; PreCallSection has no
        /// constructor, so this stays null until assigned, although a new PointDetailProperty
        /// already has its four parts created.
        /// </summary>
        [DataMember]
        public PointDetailProperty pointDetailProperty { get; set; }

    }

    [DataContract]
    public class ProductWiseSplitEntity
    {
        [DataMember]
        public string Product_Name { get; set; }

        [DataMember]
        public double Revenue { get; set; }
    }
    /// <summary>
    /// Three fixed ProductRevenue slots rather than a list, so adding another period means adding
    /// another member.
    /// </summary>
    [DataContract]
    public class ProductWiseSplit
    {
        [DataMember]
        public ProductRevenue Full2014 { get; set; }

        [DataMember]
        public ProductRevenue Full2013 { get; set; }

        [DataMember]
        public ProductRevenue YTDOct2014 { get; set; }

    }
    /// <summary>
    /// ProductRevenue, PreviousYearProductRevenue and CurrentMonthProductRevenue have the same two
    /// members but are distinct types, so one cannot be assigned to another without copying name
    /// and revenues.
    /// </summary>
    [DataContract]
    public class ProductRevenue
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public List<ProductWiseSplitEntity> revenues { get; set; }
    }
    [DataContract]
    public class PreviousYearProductRevenue
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public List<ProductWiseSplitEntity> revenues { get; set; }
    }
    [DataContract]
    public class CurrentMonthProductRevenue
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public List<ProductWiseSplitEntity> revenues { get; set; }
    }
    public class  RcOverAllGrowth1
    {
        [DataMember]
        public int CurrentYear { get; set; }

        [DataMember]
        public Double CurrentYearGrowth { get; set; }

        [DataMember]
        public int PreviousYear { get; set; }

        [DataMember]
        public Double PreviousYearGrowth { get; set; }

        /// <summary>
        /// Stored, not computed: nothing in this class derives it from CurrentYearGrowth and
        /// PreviousYearGrowth.
        /// </summary>
        [DataMember]
        public Double YearlyGrowthPercentage { get; set; }

        /// <summary>
        /// The month is held twice, as an int here and as CurrentYearMonthName, and the two are not
        /// checked against each other.
        /// </summary>
        [DataMember]
        public int CurrentYearMonth { get; set; }

        [DataMember]
        public string CurrentYearMonthName { get; set; }

        [DataMember]
        public string PreviousYearMonthName { get; set; }

        [DataMember]
        public Double CurrentMonthGrowth { get; set; }

        [DataMember]
        public int PreviousYearMonth { get; set; }

        [DataMember]
        public Double PreviousMonthGrowth { get; set; }

        [DataMember]
        public Double MonthlyGrowthPercentage { get; set; }
   
    }
    [DataContract]
    public class BiggestMonthEntity
    {
        [DataMember]
        public int _Year { get; set; }

        [DataMember]
        public string _Month { get; set; }

        [DataMember]
        public double _Revenue { get; set; }
    }
    /// <summary>
    /// One row per year with a double for each of the twelve months; an unset month serializes as
    /// 0, so a zero cannot be told apart from missing data.
    /// </summary>
    [DataContract]
    public class MonthWiseRevenue
    {
        [DataMember]
        public int _year { get; set; }

        [DataMember]
        public double _Jan { get; set; }

        [DataMember]
        public double _Feb { get; set; }

        [DataMember]
        public double _Mar { get; set; }

        [DataMember]
        public double _Apr { get; set; }

        [DataMember]
        public double _May { get; set; }

        [DataMember]
        public double _Jun { get; set; }

        [DataMember]
        public double _Jul { get; set; }

        [DataMember]
        public double _Aug { get; set; }

        [DataMember]
        public double _Sep { get; set; }

        [DataMember]
        public double _Oct { get; set; }

        [DataMember]
        public double _Nov { get; set; }

        [DataMember]
        public double _Dec { get; set; }
    }
    /// <summary>
    /// Holds two whole twelve-month rows, for the current and the previous year; nothing in these
    /// types picks out the largest month, so finding it means comparing the twelve values of a row.
    /// </summary>
    [DataContract]
    public class BiggestMonth
    {
        [DataMember]
        public MonthWiseRevenue BiggestMonthCurrentYear { get; set; }

        [DataMember]
        public MonthWiseRevenue BiggestMonthPreviousYear { get; set; }
        
    }
    [DataContract]
    public class DistibutorEntity
    {
        [DataMember]
        public string Firm_Name { get; set; }

        [DataMember]
        public string Owner_Name { get; set; }

        [DataMember]
        public string Address { get; set; }

        [DataMember]
        public string Phone { get; set; }
    }
    /// <summary>
    /// Mixes decimal amounts with a double Provisional_Point, so combining them needs an explicit
    /// cast in C#, for example (decimal)Provisional_Point + Point_Balance; Total is stored, not
    /// derived here from the other amounts.
    /// </summary>
    [DataContract]
    public class RetailerPointEntity
    {
        [DataMember]
        public decimal Raltevio { get; set; }

        [DataMember]
        public decimal Network { get; set; }

        [DataMember]
        public decimal Reedeemed { get; set; }

        [DataMember]
        public decimal Total { get; set; }

        [DataMember]
        public decimal Point_Balance { get; set; }

        [DataMember]
        public double Provisional_Point { get; set; }

        [DataMember]
        public string Last_Redeemed { get; set; }

        [DataMember]
        public string Eligible_For { get; set; }

        [DataMember]
        public string Wishlist { get; set; }

        [DataMember]
        public string AS_On_Date { get; set; }

        /// <summary>
        /// Nullable, so the network balance can be sent as null while the other decimal amounts
        /// default to 0.
        /// </summary>
        [DataMember]
        public decimal? Point_Balance_In_Network { get; set; }
    }
    /// <summary>
    /// Progress dates for sales entry and verification travel as strings, with no format enforced
    /// here.
    /// </summary>
    [DataContract]
    public class SalesEntity
    {
        [DataMember]
        public string DataEnteredTill { get; set; }

        [DataMember]
        public string DataVarifiedTill { get; set; }

        [DataMember]
        public string TobeVarifiedBy { get; set; }
        
    }
    /// <summary>
    /// Same Name and Phone shape as AreaMarketingEntity but a separate type, so the two are not
    /// interchangeable in PreCallSection.
    /// </summary>
    [DataContract]
    public class MarketIgnitionEntity
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Phone { get; set; }

    }
    [DataContract]
    public class AreaMarketingEntity
    {
        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string Phone { get; set; }

    }
    [DataContract]
    public class IntractionComplaintsEntity
    {
        /// <summary>
        /// The count defaults to 0 when unset, while the last interaction date and the person
        /// interacted with stay null.
        /// </summary>
        [DataMember]
        public int PendingComplaints { get; set; }

        [DataMember]
        public string LastIntractionDate { get; set; }

        [DataMember]
        public string Intractedwith { get; set; }

    }

    /// <summary>
    /// One product's revenue for the current and previous year as doubles; used both inside
    /// ProductSplitEntity and directly in PreCallSection.ProductList.
    /// </summary>
    [DataContract]
    public class ProductSplit2014vs2013
    {
        [DataMember]
        public string ProductName { get; set; }

        [DataMember]
        public Double currentYearRevenue { get; set; }

        [DataMember]
        public Double PreviousYearRevenue { get; set; }
    }
    /// <summary>
    /// Adds year and month context to the product rows; CurrentYear and PreviousYear are ints that
    /// default to 0 when unset.
    /// </summary>
    [DataContract]
    public class ProductSplitEntity
    {
        [DataMember]
        public int CurrentYear { get; set; }
        [DataMember]
        public int PreviousYear { get; set; }
        [DataMember]
        public string CurrentMonthName { get; set; }

        [DataMember]
        public List<ProductSplit2014vs2013> Product { get; set; }
    }
}
