/*
 * Reads and records yearly sales-validation data for a distributor and territory through Entity
 * Framework calls on RC_MobileEntities, and returns each public result wrapped in a
 * ClientResponse. GetSaleValidationDetails builds a header either from a stored procedure row or
 * from defaults. It then attaches per-product, per-retailer sale quantities from joined views and
 * per-product totals from getData. GetSaleValidationDetailsForDist reads a header from mapping
 * views and resolves verifier ids to names, and GetSaleValidationFor turns a stored verified-till
 * month into selectable month labels through GetMonthList. AddSalesValidation records a
 * validation, runs a chain of checks and then writes one row per month, opening a short-lived
 * context for each database step.
 */
using RalteVio.Entities.Enums;
using RalteVio.Entities.ServiceEntities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;
using System.Data.SqlClient;
using System.Linq;

namespace DataLayer.Models
{
    /// <summary>
    /// Has no instance fields, so every call builds its state locally and each database step
    /// creates and disposes its own RC_MobileEntities.
    /// </summary>
    public class SalesValidationModel
    {
        /// <summary>
        /// Logger named after the declaring type and shared by all instances; only
        /// AddSalesValidation writes to it, at Info level, for requests, outcomes and exceptions.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds the validation view for one distributor, territory and year. ValidationForDate
        /// fixes both the year and the end of the sales window. When
        /// USP_DisplayValidationDetails_ToSIO returns rows, the first row fills the header;
        /// otherwise a default header is built for User_ID. Both paths then attach the same product
        /// breakdown and totals. Exceptions inside the try become an ExceptionOccur response with
        /// Response null.
        /// </summary>
        public ClientResponse<SalesValidationEntity> GetSaleValidationDetails(string ValidationID, string User_ID, string DistributorID, string ValidationForDate, string TerritoryCode)
        {
            ClientResponse<SalesValidationEntity> response = new ClientResponse<SalesValidationEntity>();
            SalesValidationEntity entity = new SalesValidationEntity();
            entity._saleValidationDetails = new SalesValidationDetailsEntity();
            entity._ValidationProductEntity = new List<ValidationProductEntity>();
            int validateID = Convert.ToInt32(ValidationID);
            DateTime? fromDate = null;
            // An empty ValidationForDate leaves fromDate null, and reading Value on the next line
            // then throws; an unparsable one throws in Convert.ToDateTime. Both happen before the
            // try block, so they reach the caller as exceptions rather than as an ExceptionOccur
            // response.
            if (!string.IsNullOrEmpty(ValidationForDate)) fromDate = Convert.ToDateTime(ValidationForDate);
            var ValidationYear = fromDate.Value.Year;
            string Month = string.Format("{0:MMMM}", fromDate.Value);
            Month = Month.Substring(0, 3).ToUpper();

            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    // The procedure is keyed by year text, distributor and territory. The result
                    // is the row list, or null when no rows come back, and null selects the
                    // default-header branch below. Only the first row is read, so any further rows
                    // are ignored.
                    var SaleValidationforDist = db.USP_DisplayValidationDetails_ToSIO(ValidationYear.ToString(), DistributorID, TerritoryCode).ToList().Count > 0 ?
                                         db.USP_DisplayValidationDetails_ToSIO(ValidationYear.ToString(), DistributorID, TerritoryCode).ToList() : null;
                    if (SaleValidationforDist != null)
                    {
                        // Dates, months and ids are copied as text through Convert.ToString, which
                        // yields an empty string where the source value is null, so unset verifier
                        // dates reach the client as empty strings.
                        entity._saleValidationDetails.CreatedBy = SaleValidationforDist[0].CreatedBy;
                        entity._saleValidationDetails.CreatedOn = Convert.ToString(SaleValidationforDist[0].CreatedOn);
                        // DistributorID and User_Id come from the caller's arguments rather than
                        // from the row, so the header echoes the request.
                        entity._saleValidationDetails.DistributorID = DistributorID;
                        entity._saleValidationDetails.L1_Month = Convert.ToString(SaleValidationforDist[0].L1_Month);
                        entity._saleValidationDetails.L2_Comment = SaleValidationforDist[0].L2_Comment;
                        entity._saleValidationDetails.L2_Month = Convert.ToString(SaleValidationforDist[0].L2_Month);
                        entity._saleValidationDetails.L2_Reason = SaleValidationforDist[0].L2_Reason;
                        entity._saleValidationDetails.L3_Comment = SaleValidationforDist[0].L3_Comment;
                        entity._saleValidationDetails.L3_Month = Convert.ToString(SaleValidationforDist[0].L3_Month);
                        entity._saleValidationDetails.L3_Reason = SaleValidationforDist[0].L3_Reason;
                        entity._saleValidationDetails.L4_Comment = SaleValidationforDist[0].L4_Comment;
                        entity._saleValidationDetails.L4_Month = Convert.ToString(SaleValidationforDist[0].L4_Month);
                        entity._saleValidationDetails.L4_Reason = SaleValidationforDist[0].L4_Reason;
                        entity._saleValidationDetails.Mode = SaleValidationforDist[0].Mode;
                        entity._saleValidationDetails.ModifiedBy = SaleValidationforDist[0].ModifiedBy;
                        entity._saleValidationDetails.ModifiedOn = Convert.ToString(SaleValidationforDist[0].ModifiedOn);
                        entity._saleValidationDetails.RecordStatus = Convert.ToString(SaleValidationforDist[0].RecordStatus);
                        entity._saleValidationDetails.User_Id = User_ID;
                        entity._saleValidationDetails.Validation_ID = Convert.ToString(SaleValidationforDist[0].Validation_ID);
                        entity._saleValidationDetails.ValidationDate = Convert.ToString(SaleValidationforDist[0].Date);
                        entity._saleValidationDetails.Verifier_L1_Date = Convert.ToString(SaleValidationforDist[0].Verifier_L1_Date);
                        entity._saleValidationDetails.Verifier_L2_Date = Convert.ToString(SaleValidationforDist[0].Verifier_L2_Date);
                        entity._saleValidationDetails.Verifier_L3_Date = Convert.ToString(SaleValidationforDist[0].Verifier_L3_Date);
                        entity._saleValidationDetails.Verifier_L4_Date = Convert.ToString(SaleValidationforDist[0].Verifier_L4_Date);
                        entity._saleValidationDetails.Verifier_L1 = SaleValidationforDist[0].Verifier_L1;
                        entity._saleValidationDetails.Verifier_L2 = SaleValidationforDist[0].Verifier_L2;
                        entity._saleValidationDetails.Verifier_L3 = SaleValidationforDist[0].Verifier_L3;
                        entity._saleValidationDetails.Verifier_L4 = SaleValidationforDist[0].Verifier_L4;
                        entity._saleValidationDetails.TerritoryCode = SaleValidationforDist[0].TerritoryCode;
                        // The sales window opens on 1 January of the validation year and closes at
                        // fromDate inclusive, time of day included. Example: ValidationForDate 15
                        // Mar 2023 gives StartDate 1 Jan 2023. The command timeout set next is in
                        // seconds and applies to the later commands on this context, including
                        // every evaluation of dt.
                        var StartDate = new DateTime(fromDate.Value.Year, 1, 1);
                        ((IObjectContextAdapter)db).ObjectContext.CommandTimeout = 1000;
                        // dt is a composed query, not a result: sales are joined to products on
                        // product id and to retailers on retailer id, then filtered by distributor
                        // and date window. The query runs on the server each time it is enumerated
                        // or counted, which happens for the product-id loop, the Count check and
                        // the grouping. The inner joins drop sales rows that have no matching
                        // product or retailer.
                        var dt = db.VW_Retailer_Sales.AsNoTracking()
                                  .Join(db.VW_Product, _Retailersales => _Retailersales.ProductId, Prod => (decimal)Prod.prod_id, (_Retailersales, Prod) => new { rs = _Retailersales, p = Prod })
                                  .Join(db.VW_Retailer, retSale => retSale.rs.RetailerId, ret => ret.Retailer_id, (retSale, ret) => new { rets = retSale, r = ret })
                                  .Where(q => q.rets.rs.Dis_code == DistributorID && q.rets.rs.Date >= StartDate
                                  && q.rets.rs.Date <= fromDate);
                        // Distinct product ids sold in the window. The foreach below enumerates
                        // this query and casts each decimal id to int, which drops any fractional
                        // part.
                        var productIds = dt.Select(q => q.rets.rs.ProductId).Distinct();

                        // This list only fixes which products appear and in what order; the
                        // entries added to the response are fresh objects built in the loop
                        // further down.
                        List<ValidationProductEntity> _ValidationProductEntity = new List<ValidationProductEntity>();
                        foreach (decimal str in productIds)
                        {
                            int productId = (int)str;
                            ValidationProductEntity _ValidationProduct = new ValidationProductEntity();
                            _ValidationProduct.ProductID = productId;
                            _ValidationProductEntity.Add(_ValidationProduct);
                        }

                        List<ValidationProductDetailsEntity> _ValidationProductDetailsEntity = new List<ValidationProductDetailsEntity>();
                        // Skips the grouping query when the window has no sales, which leaves the
                        // details list empty, so no product gets detail rows.
                        if (dt.Select(q => q.rets.rs.ProductId).Distinct().Count() != 0)
                        {
                            // Produces one detail row per product and retailer pair; product and
                            // retailer names are also part of the key. ProductQuantity is the
                            // summed Quntity, and the sum of an all-null group comes back null
                            // from the server and is mapped to 0. Example: three sales of one
                            // product to one retailer with quantities 4, null and 6 give 10.
                            var totalQuantity = dt.GroupBy(q =>
                            new
                            {
                                prod_id = q.rets.p.prod_id,
                                prod_name = q.rets.p.prod_name,
                                Firm_Name = q.r.Firm_Name,
                                Retailer_id = q.r.Retailer_id
                            }).Select(p => new ValidationProductDetailsEntity
                            {
                                ProductID = p.Key.prod_id,
                                ProductName = p.Key.prod_name,
                                RetailerName = p.Key.Firm_Name,
                                RetailerID = p.Key.Retailer_id,
                                ProductQuantity = p.Sum(q => q.rets.rs.Quntity) == null ? 0 : p.Sum(q => q.rets.rs.Quntity.Value)
                            }).ToList();
                            _ValidationProductDetailsEntity = totalQuantity;

                        }

                        // Attaches the detail rows to their product by matching ProductID,
                        // scanning every detail row for each product. ProductName is taken from
                        // the matching detail rows.
                        foreach (ValidationProductEntity totalquan in _ValidationProductEntity)
                        {
                            ValidationProductEntity _ValidationProduct = new ValidationProductEntity();
                            _ValidationProduct.ProductDetails = new List<ValidationProductDetailsEntity>();
                            _ValidationProduct.ProductID = totalquan.ProductID;
                            _ValidationProduct.ProductName = _ValidationProduct.ProductName;
                            foreach (ValidationProductDetailsEntity prd in _ValidationProductDetailsEntity)
                            {
                                if (prd.ProductID == totalquan.ProductID)
                                {
                                    _ValidationProduct.ProductName = prd.ProductName;
                                    _ValidationProduct.ProductDetails.Add(prd);
                                }
                            }
                            entity._ValidationProductEntity.Add(_ValidationProduct);
                        }
                        List<SaleValidationProductSaleDetails> _SaleValidationProductSaleDetails = new List<SaleValidationProductSaleDetails>();
                        // Only the count of names is used, and it equals the month number of
                        // fromDate because GetMonthTillDate returns one entry per month from
                        // January. Example: fromDate 15 Mar 2023 gives 3, so getData is asked for
                        // year 2023, month 3, with User_ID as Nav_Id.
                        string[] names = GetMonthTillDate(fromDate.Value);

                        DataTable dtForValidation = getData(DistributorID, Convert.ToString(ValidationYear), Convert.ToInt16(names.Count()), User_ID);
                        // Fills RetailerTotal and NavTotal from the first getData row whose
                        // ProductId equals the product's id. Field<decimal> needs ProductId to be
                        // a non-null decimal column, otherwise the cast throws and the whole call
                        // returns ExceptionOccur. Columns are read by position, ordinal 3 for
                        // RetailerTotal and ordinal 1 for NavTotal, so the procedure's column
                        // order must stay fixed.
                        entity._ValidationProductEntity.ForEach(q =>
                        {
                            var rows = from row in dtForValidation.AsEnumerable()
                                       where row.Field<decimal>("ProductId") == q.ProductID
                                       select row;
                            if (rows != null)
                            {
                                DataRow[] dr = rows.ToArray();
                                // A product with no row in the table keeps the values its entity
                                // starts with; a DBNull total becomes 0.
                                if (dr.Length != 0)
                                {
                                    q.RetailerTotal = dr[0][3] != DBNull.Value ? Convert.ToDecimal(dr[0][3]) : 0;
                                    q.NavTotal = dr[0][1] != DBNull.Value ? Convert.ToDecimal(dr[0][1]) : 0;
                                };
                            }
                            else
                            {
                                q.RetailerTotal = 0;
                                q.NavTotal = 0;
                            }
                        });
                        // Success means the header and breakdown were built; an empty product list
                        // still counts as Success.
                        response.IsStatus = true;
                        response.Response = entity;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Success";
                    }
                    else
                    {
                        // Default-header branch. TCode ends up as the text of the last item that
                        // USP_GETDISTRIBUTORDETAILS returns, or stays empty when it returns none;
                        // the empty case changes the response message at the end.
                        string TCode = string.Empty;
                        var NavID = db.USP_GETDISTRIBUTORDETAILS(User_ID, DistributorID);
                        foreach (var item in NavID)
                        {
                            TCode = item.ToString();
                        }

                        // Defaults for a validation that does not exist yet. The caller becomes
                        // creator and level-one verifier, the creation, validation and verifier
                        // dates are the server's current local time as text, and RecordStatus is
                        // "1". Fields not set here keep their entity defaults.
                        entity._saleValidationDetails.CreatedBy = User_ID;
                        entity._saleValidationDetails.CreatedOn = DateTime.Now.ToString();
                        entity._saleValidationDetails.DistributorID = DistributorID;
                        entity._saleValidationDetails.L1_Month = "";
                        entity._saleValidationDetails.RecordStatus = "1";
                        entity._saleValidationDetails.User_Id = User_ID;
                        entity._saleValidationDetails.ValidationDate = DateTime.Now.ToString();

                        entity._saleValidationDetails.Verifier_L1_Date = DateTime.Now.ToString();

                        entity._saleValidationDetails.Verifier_L1 = User_ID;
                        entity._saleValidationDetails.Verifier_L2 = string.Empty;
                        entity._saleValidationDetails.Verifier_L3 = string.Empty;
                        entity._saleValidationDetails.Verifier_L4 = string.Empty;
                        entity._saleValidationDetails.TerritoryCode = TCode;

                        // Replaces the level-one verifier id with the matching emp_name from
                        // VW_Login_Master. If no login row matches, the id stays. Any exception
                        // during the lookup blanks Verifier_L1 instead of failing the call.
                        try
                        {
                            string[] _names = new string[] { User_ID };
                            var Names = db.VW_Login_Master.Where(q => _names.Contains(q.emp_code)).ToList();
                            foreach (var pName in Names)
                            {
                                if (!string.IsNullOrWhiteSpace(User_ID))
                                {
                                    if (pName.emp_code == User_ID)
                                    {
                                        entity._saleValidationDetails.Verifier_L1 = pName.emp_name;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            entity._saleValidationDetails.Verifier_L1 = string.Empty;
                        }

                        // From here the product breakdown repeats the first branch step for step:
                        // the same window, joins, grouping and getData totals. A change to one
                        // branch is needed in the other as well.
                        var StartDate = new DateTime(fromDate.Value.Year, 1, 1);
                        ((IObjectContextAdapter)db).ObjectContext.CommandTimeout = 1000;
                        var dt = db.VW_Retailer_Sales.AsNoTracking()
                                  .Join(db.VW_Product, _Retailersales => _Retailersales.ProductId, Prod => (decimal)Prod.prod_id, (_Retailersales, Prod) => new { rs = _Retailersales, p = Prod })
                                  .Join(db.VW_Retailer, retSale => retSale.rs.RetailerId, ret => ret.Retailer_id, (retSale, ret) => new { rets = retSale, r = ret })
                                  .Where(q => q.rets.rs.Dis_code == DistributorID && q.rets.rs.Date >= StartDate
                                  && q.rets.rs.Date <= fromDate);


                        var dtForValidation = dt.Select(q => q.rets.rs.ProductId).Distinct();

                        List<ValidationProductEntity> _ValidationProductEntity = new List<ValidationProductEntity>();
                        foreach (decimal str in dtForValidation)
                        {
                            int productId = (int)str;
                            ValidationProductEntity _ValidationProduct = new ValidationProductEntity();
                            _ValidationProduct.ProductID = productId;
                            _ValidationProductEntity.Add(_ValidationProduct);
                        }

                        List<ValidationProductDetailsEntity> _ValidationProductDetailsEntity = new List<ValidationProductDetailsEntity>();
                        if (dt.Select(q => q.rets.rs.ProductId).Distinct().Count() != 0)
                        {
                            var totalQuantity = dt.GroupBy(q =>
                            new
                            {
                                prod_id = q.rets.p.prod_id,
                                prod_name = q.rets.p.prod_name,
                                Firm_Name = q.r.Firm_Name,
                                Retailer_id = q.r.Retailer_id
                            }).Select(p => new ValidationProductDetailsEntity
                            {
                                ProductID = p.Key.prod_id,
                                ProductName = p.Key.prod_name,
                                RetailerName = p.Key.Firm_Name,
                                RetailerID = p.Key.Retailer_id,
                                ProductQuantity = p.Sum(q => q.rets.rs.Quntity) == null ? 0 : p.Sum(q => q.rets.rs.Quntity.Value)
                            }).ToList();
                            _ValidationProductDetailsEntity = totalQuantity;

                        }

                        foreach (ValidationProductEntity totalquan in _ValidationProductEntity)
                        {
                            ValidationProductEntity _ValidationProduct = new ValidationProductEntity();
                            _ValidationProduct.ProductDetails = new List<ValidationProductDetailsEntity>();
                            _ValidationProduct.ProductID = totalquan.ProductID;
                            _ValidationProduct.ProductName = _ValidationProduct.ProductName;
                            foreach (ValidationProductDetailsEntity prd in _ValidationProductDetailsEntity)
                            {
                                if (prd.ProductID == totalquan.ProductID)
                                {
                                    _ValidationProduct.ProductName = prd.ProductName;
                                    _ValidationProduct.ProductDetails.Add(prd);
                                }
                            }
                            entity._ValidationProductEntity.Add(_ValidationProduct);
                        }
                        List<SaleValidationProductSaleDetails> _SaleValidationProductSaleDetails = new List<SaleValidationProductSaleDetails>();
                        string[] names = GetMonthTillDate(fromDate.Value);
                        // Same month count as in the first branch: January through the month of
                        // fromDate.
                        DataTable dt_ = getData(DistributorID, Convert.ToString(ValidationYear), Convert.ToInt16(names.Count()), User_ID);
                        entity._ValidationProductEntity.ForEach(q =>
                        {
                            var rows = from row in dt_.AsEnumerable()
                                       where row.Field<decimal>("ProductId") == q.ProductID
                                       select row;
                            if (rows != null)
                            {
                                DataRow[] dr = rows.ToArray();
                                // A product with no row in dt_ gets zero totals.
                                q.RetailerTotal = dr.Length != 0 && dr[0][3] != DBNull.Value ? Convert.ToDecimal(dr[0][3]) : 0;
                                q.NavTotal = dr.Length != 0 && dr[0][1] != DBNull.Value ? Convert.ToDecimal(dr[0][1]) : 0;
                            }
                            else
                            {
                                q.RetailerTotal = 0;
                                q.NavTotal = 0;
                            }

                        });
                        response.IsStatus = true;
                        response.Response = entity;
                        response.ResponseCode = ResponseCode.Success;
                        // A missing territory code still returns Success together with the header
                        // and breakdown; only the message differs, so callers that need to tell
                        // the cases apart must read ResponseMessage.
                        if (TCode == string.Empty)
                        {
                            response.ResponseMessage = "Valdiation ID Not Found";
                        }
                        else
                        {
                            response.ResponseMessage = "Success";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure inside the try, whether from the database or from a conversion, is
                // reported with the full exception text in ResponseMessage and no entity.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// Builds the validation header for a distributor, territory code and year from mapping
        /// views, without any product breakdown, so _ValidationProductEntity stays an empty list.
        /// ValidationForDate is a year number as text here. With a mapping row for that year,
        /// verifier ids are resolved to names and the previous year's verified-till month is added.
        /// Without one, a header is built from the distributor's mapping, with Login_ID as creator.
        /// </summary>
        public ClientResponse<SalesValidationEntity> GetSaleValidationDetailsForDist(string DistributorID, string ValidationForDate, string tcode, string Login_ID)
        {
            ClientResponse<SalesValidationEntity> response = new ClientResponse<SalesValidationEntity>();
            SalesValidationEntity entity = new SalesValidationEntity();
            entity._saleValidationDetails = new SalesValidationDetailsEntity();
            entity._ValidationProductEntity = new List<ValidationProductEntity>();
            int ValidationYear = 0;
            // An empty string leaves the year at 0, so no mapping row matches and the fallback
            // branch runs. Null also gives 0 through Convert.ToInt32, while non-numeric text
            // throws before the try block and reaches the caller.
            if (ValidationForDate != "")
            {
                ValidationYear = Convert.ToInt32(ValidationForDate);
            }
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    // Counts matches without change tracking, then reads the first match. Zero
                    // matches gives null, which selects the fallback branch.
                    var SaleValidationforDist = db.VW_Dist_Mapping_New_For_Details.AsNoTracking().Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear && q.tcode == tcode).Count() > 0 ?
                                            db.VW_Dist_Mapping_New_For_Details.Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear && q.tcode == tcode).FirstOrDefault() : null;
                    if (SaleValidationforDist != null)
                    {

                        // The level-one verifier id serves as both CreatedBy and User_Id. The L2
                        // to L4 comments and reasons start empty, and the Verifier fields start
                        // empty until names are filled in below.
                        entity._saleValidationDetails.CreatedBy = SaleValidationforDist.Verifier_L1;
                        entity._saleValidationDetails.CreatedOn = Convert.ToString(SaleValidationforDist.CreationDate);
                        entity._saleValidationDetails.DistributorID = DistributorID;
                        entity._saleValidationDetails.L1_Month = Convert.ToString(SaleValidationforDist.verified_till);
                        entity._saleValidationDetails.L2_Comment = string.Empty;
                        entity._saleValidationDetails.L2_Month = Convert.ToString(SaleValidationforDist.verified_till2);
                        entity._saleValidationDetails.L2_Reason = string.Empty;
                        entity._saleValidationDetails.L3_Comment = string.Empty;
                        entity._saleValidationDetails.L3_Month = Convert.ToString(SaleValidationforDist.verified_till3);
                        entity._saleValidationDetails.L3_Reason = string.Empty;
                        entity._saleValidationDetails.L4_Comment = string.Empty;
                        entity._saleValidationDetails.L4_Month = Convert.ToString(SaleValidationforDist.verified_till4);
                        entity._saleValidationDetails.L4_Reason = string.Empty;
                        entity._saleValidationDetails.Mode = string.Empty;
                        entity._saleValidationDetails.ModifiedBy = string.Empty;
                        entity._saleValidationDetails.ModifiedOn = string.Empty;
                        entity._saleValidationDetails.RecordStatus = Convert.ToString(1);
                        entity._saleValidationDetails.User_Id = SaleValidationforDist.Verifier_L1;
                        entity._saleValidationDetails.Validation_ID = Convert.ToString(SaleValidationforDist.Validation_ID);
                        entity._saleValidationDetails.ValidationDate = string.Empty;
                        entity._saleValidationDetails.Verifier_L1_Date = string.Empty;
                        entity._saleValidationDetails.Verifier_L2_Date = string.Empty;
                        entity._saleValidationDetails.Verifier_L4_Date = string.Empty;
                        entity._saleValidationDetails.Verifier_L4_Date = string.Empty;
                        entity._saleValidationDetails.Verifier_L1 = string.Empty;
                        entity._saleValidationDetails.Verifier_L2 = string.Empty;
                        entity._saleValidationDetails.Verifier_L3 = string.Empty;
                        entity._saleValidationDetails.Verifier_L4 = string.Empty;
                        entity._saleValidationDetails.TerritoryCode = string.Empty;

                        entity._saleValidationDetails.TerritoryCode = SaleValidationforDist.tcode;
                        // The four verifier ids are converted to decimal to match Login_ID.
                        // Convert.ToInt64 turns a null id into 0, while empty or non-numeric text
                        // throws FormatException, which the outer catch turns into an
                        // ExceptionOccur response.
                        decimal[] _names = new decimal[] { (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L1), (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L2), (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L3), (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L4) };
                        // Runs as one query when enumerated below and fetches the employees for
                        // all four ids at once.
                        var Names = db.GETEmployeeDetails.Where(q => _names.Contains(q.Login_ID));

                        // Each fetched employee is compared with every verifier slot, so one
                        // person who holds several levels fills each of them. A slot whose id
                        // matches no employee keeps its empty string.
                        foreach (var pName in Names)
                        {
                            if (!string.IsNullOrWhiteSpace(SaleValidationforDist.Verifier_L1))
                            {
                                if (pName.Login_ID == (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L1))
                                {
                                    entity._saleValidationDetails.Verifier_L1 = pName.EMP_NAME;
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(SaleValidationforDist.Verifier_L2))
                            {
                                if (pName.Login_ID == (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L2))
                                {
                                    entity._saleValidationDetails.Verifier_L2 = pName.EMP_NAME;
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(SaleValidationforDist.Verifier_L3))
                            {
                                if (pName.Login_ID == (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L3))
                                {
                                    entity._saleValidationDetails.Verifier_L3 = pName.EMP_NAME;
                                }
                            }
                            if (!string.IsNullOrWhiteSpace(SaleValidationforDist.Verifier_L4))
                            {
                                if (pName.Login_ID == (decimal)Convert.ToInt64(SaleValidationforDist.Verifier_L4))
                                {
                                    entity._saleValidationDetails.Verifier_L4 = pName.EMP_NAME;
                                }
                            }
                        }

                        // In this branch the previous-year lookup reads the _Refresh view, while
                        // the fallback branch reads VW_Dist_Mapping_New_For_Details.
                        // PreiousValidationDate becomes that year's verified_till as text, or
                        // empty when there is no row.
                        var SaleValidationPreviousYear = db.VW_Dist_Mapping_New_For_Details_Refresh.AsNoTracking().Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear - 1 && q.tcode == tcode).Count() > 0 ?
                                                db.VW_Dist_Mapping_New_For_Details_Refresh.Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear - 1 && q.tcode == tcode).FirstOrDefault() : null;
                        if (SaleValidationPreviousYear != null)
                        {
                            entity._saleValidationDetails.PreiousValidationDate = Convert.ToString(SaleValidationPreviousYear.verified_till);
                        }
                        else
                        {
                            entity._saleValidationDetails.PreiousValidationDate = string.Empty;
                        }

                        response.IsStatus = true;
                        response.Response = entity;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Success";
                    }

                    else
                    {
                        if (SaleValidationforDist == null)
                        {
                            // Looks up the mapping for the distributor and territory regardless of
                            // year. If none exists, SalevalidationforDist is null, the first
                            // member access throws, and the outer catch reports ExceptionOccur.
                            var SalevalidationforDist = db.VW_Dist_Mapping_New_Dist.Where(q => q.bp_id == DistributorID && q.TerritoryCode == tcode).FirstOrDefault();
                            // Login_ID becomes creator, while User_Id and Verifier_L1 come from
                            // the mapping row's User_ID and Name.
                            entity._saleValidationDetails.CreatedBy = Login_ID;
                            entity._saleValidationDetails.CreatedOn = Convert.ToString(SalevalidationforDist.CreatedOn);
                            entity._saleValidationDetails.DistributorID = DistributorID;
                            entity._saleValidationDetails.L1_Month = string.Empty;
                            entity._saleValidationDetails.L2_Comment = string.Empty;
                            entity._saleValidationDetails.L2_Month = string.Empty;
                            entity._saleValidationDetails.L2_Reason = string.Empty;
                            entity._saleValidationDetails.L3_Comment = string.Empty;
                            entity._saleValidationDetails.L3_Month = string.Empty;
                            entity._saleValidationDetails.L3_Reason = string.Empty;
                            entity._saleValidationDetails.L4_Comment = string.Empty;
                            entity._saleValidationDetails.L4_Month = string.Empty;
                            entity._saleValidationDetails.L4_Reason = string.Empty;
                            entity._saleValidationDetails.Mode = string.Empty;
                            entity._saleValidationDetails.ModifiedBy = string.Empty;
                            entity._saleValidationDetails.ModifiedOn = string.Empty;
                            entity._saleValidationDetails.RecordStatus = Convert.ToString(1);
                            entity._saleValidationDetails.User_Id = Convert.ToString(SalevalidationforDist.User_ID);
                            entity._saleValidationDetails.Validation_ID = string.Empty;
                            entity._saleValidationDetails.ValidationDate = string.Empty;
                            entity._saleValidationDetails.Verifier_L1_Date = string.Empty;
                            entity._saleValidationDetails.Verifier_L2_Date = string.Empty;
                            entity._saleValidationDetails.Verifier_L4_Date = string.Empty;
                            entity._saleValidationDetails.Verifier_L4_Date = string.Empty;
                            entity._saleValidationDetails.Verifier_L1 = Convert.ToString(SalevalidationforDist.Name);
                            entity._saleValidationDetails.Verifier_L2 = string.Empty;
                            entity._saleValidationDetails.Verifier_L3 = string.Empty;
                            entity._saleValidationDetails.Verifier_L4 = string.Empty;
                            entity._saleValidationDetails.TerritoryCode = string.Empty;

                            entity._saleValidationDetails.TerritoryCode = SalevalidationforDist.TerritoryCode;

                            // Previous-year verified_till is used when a row exists for
                            // ValidationYear minus one; otherwise CreatedOn decides between the
                            // two markers below.
                            var SaleValidationPreviousYear = db.VW_Dist_Mapping_New_For_Details.Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear - 1 && q.tcode == tcode).Count() > 0 ?
                                                     db.VW_Dist_Mapping_New_For_Details.Where(q => q.bp_id == DistributorID && q.YEA == ValidationYear - 1 && q.tcode == tcode).FirstOrDefault() : null;
                            if (SaleValidationPreviousYear != null)
                            {
                                entity._saleValidationDetails.PreiousValidationDate = Convert.ToString(SaleValidationPreviousYear.verified_till);
                            }
                            else
                            {
                                // CreatedOn is compared numerically with the year. Example:
                                // CreatedOn 2021 with ValidationYear 2023 gives "NOT", and
                                // CreatedOn 2023 gives an empty string.
                                if (SalevalidationforDist.CreatedOn < ValidationYear)
                                {
                                    entity._saleValidationDetails.PreiousValidationDate = "NOT";
                                }
                                else
                                {
                                    entity._saleValidationDetails.PreiousValidationDate = string.Empty;
                                }

                            }
                        }
                        // Reached whenever no mapping row exists for the year. IsStatus is true
                        // and ResponseCode is Success, and only the message reports that the
                        // validation id was not found.
                        response.IsStatus = true;
                        response.Response = entity;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Valdiation ID Not Found";
                    }
                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// Lists the months after the verified_till of the mapping row that has the given
        /// Validation_ID. The stored text is rebuilt into a parseable date, GetMonthList produces
        /// the labels, and each label is returned as a DropDownEntityList Value. A missing row, a
        /// null verified_till or text too short for the substrings throws and gives an
        /// ExceptionOccur response.
        /// </summary>
        public ClientResponse<List<DropDownEntityList>> GetSaleValidationFor(string ValidationID)
        {
            ClientResponse<List<DropDownEntityList>> response = new ClientResponse<List<DropDownEntityList>>();
            List<DropDownEntityList> entity = new List<DropDownEntityList>();
            int validateID = Convert.ToInt32(ValidationID);
            // Defaults to now and is overwritten by the parsed verified_till.
            DateTime fromDate = DateTime.Now;
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    string verifiedTill = db.VW_Dist_Mapping.FirstOrDefault(q => q.Validation_ID == (decimal?)validateID).verified_till;
                    // Expects verified_till as a three-letter month, one separator character and a
                    // two-digit year. Example: "MAR-23" becomes "1, MAR 2023", which
                    // Convert.ToDateTime parses as 1 March 2023 under a culture that recognises
                    // English month abbreviations.
                    verifiedTill = "1, " + verifiedTill.Substring(0, 3) + " 20" + verifiedTill.Substring(4);
                    if (!string.IsNullOrEmpty(verifiedTill)) fromDate = Convert.ToDateTime(verifiedTill);
                    var dtForValidation = GetMonthList(fromDate);
                    foreach (var str in dtForValidation)
                    {
                        DropDownEntityList _saleValidationFor = new DropDownEntityList();
                        _saleValidationFor.Value = str;
                        entity.Add(_saleValidationFor);
                    }
                    response.IsStatus = true;
                    response.Response = entity;
                    response.ResponseCode = ResponseCode.Success;
                    response.ResponseMessage = "Success";
                }
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }

        /// <summary>
        /// Records a validation for a distributor, territory and month, then decides whether
        /// per-month rows may be written. The first procedure call must report success; otherwise
        /// its status and message are returned unchanged. Next, the year's display details produce
        /// a warning and a pass flag, and a current-year request needs a complete previous year.
        /// Finally, every month from the last verified one up to the requested month is written.
        /// Every refusal still returns IsStatus true and Success, with the reason in Response.
        /// </summary>
        public ClientResponse<string> AddSalesValidation(SalesValidationAddEntity _SV)
        {
            // Logs the full request serialized as JSON before any database work starts.
            log.Info($"Method-AddSalesValidation-Request : Distributor {_SV.DistributorID} : {Newtonsoft.Json.JsonConvert.SerializeObject(_SV)}");
            ClientResponse<string> response = new ClientResponse<string>();
            try
            {
                // Output parameters required by the function import; the code reads status and
                // message from the returned row, not from these parameters.
                ObjectParameter parStatus = new ObjectParameter("status", typeof(int));
                ObjectParameter parMessage = new ObjectParameter("message", typeof(string));

                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    // The year comes from ValidationDate, and an unparsable date throws and is
                    // caught below. SingleOrDefault throws if the procedure returns more than one
                    // row and gives null when it returns none, which leaves IsStatus false so the
                    // method returns early.
                    var Sales = db.USP_AddSalesValidation_Retailer_NAV_TerritoryCode(_SV.DistributorID, Convert.ToDateTime(_SV.ValidationDate).Year.ToString(), _SV.L1Month, _SV.NavId, _SV.TerritoryCode, parStatus, parMessage).SingleOrDefault();

                    if (Sales != null)
                    {
                        // status is converted to bool, so 0 means failure and any other number
                        // means success.
                        response.IsStatus = Convert.ToBoolean(Sales.status);
                        response.ResponseMessage = Sales.message;
                    }
                };

                log.Info($"Method-AddSalesValidation-Request : Distributor {_SV.DistributorID} : {Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
                // Continues only when the first procedure reported success.
                if (response.IsStatus)
                {
                    DateTime? fromdt = null;
                    DateTime? date = null;
                    // An empty L1Month or ValidationDate leaves these null; Convert.ToDateTime on
                    // a null date below gives DateTime.MinValue.
                    if (!string.IsNullOrEmpty(_SV.L1Month)) fromdt = Convert.ToDateTime(_SV.L1Month);
                    if (!string.IsNullOrEmpty(_SV.ValidationDate)) date = Convert.ToDateTime(_SV.ValidationDate);

                    // Warning keeps the message of the last rule that fired; passVaidation starts
                    // false and is set by the rules.
                    string Warning = "";
                    bool passVaidation = false;



                    using (RC_MobileEntities db = new RC_MobileEntities())
                    {
                        // A null territory is sent as an empty string.
                        var SaleValidationforDistList = db.USP_DisplayVerificationDetails_ForSIO_New_App(Convert.ToDateTime(date).Year.ToString(), _SV.DistributorID, _SV.TerritoryCode == null ? "" : _SV.TerritoryCode);

                        if (SaleValidationforDistList != null)
                        {
                            // For each row the rules run in order, and each later rule overwrites
                            // Warning and, where it sets one, passVaidation; with several rows the
                            // last row's outcome wins. A rejection comment from distributor, TSL
                            // or SD ends that row in a fail, because those checks come last.
                            foreach (var item in SaleValidationforDistList)
                            {
                                // Compares the requested month number with SIODate as an integer.
                                // Example: an L1Month in May gives 5; SIODate 4 passes, 5 fails,
                                // and 6 leaves the flag as earlier rows set it.
                                if (item.L1_Month != null && item.L1_Month != "")
                                {
                                    Warning = "Last Sales Validated by You Till " + item.L1_Month;
                                    int L1Month = Convert.ToInt32(Convert.ToDateTime(_SV.L1Month).Month);
                                    int SalesDate = Convert.ToInt32(item.SIODate);


                                    if (L1Month > SalesDate)
                                    {
                                        passVaidation = true;
                                    }
                                    else if (L1Month == SalesDate)
                                    {
                                        passVaidation = false;
                                    }
                                }
                                // L2 and L3 months change only the message, not the pass flag.
                                if (item.L2_Month != null && item.L2_Month != "")
                                {
                                    Warning = "Last Sales Validated by Distributor Till " + item.L2_Month;
                                }
                                if (item.L3_Month != null && item.L3_Month != "")
                                {
                                    Warning = "Last Sales Validated by TSL Till " + item.L3_Month;
                                }
                                // This applies only when the SD month equals the user's own month.
                                // It then passes unless the requested month, written as the
                                // culture's "MMM" plus "-" plus the year and upper-cased, matches
                                // L1_Month after L1_Month is upper-cased.
                                if (item.L4_Month != null && item.L4_Month == item.L1_Month)
                                {
                                    Warning = "Last Sales Validated by SD Till " + item.L4_Month;
                                    if (item.L1_Month.ToUpper() != Convert.ToDateTime(_SV.L1Month).ToString("MMM").ToUpper() + "-" + Convert.ToDateTime(date).Year.ToString())
                                    {
                                        passVaidation = true;
                                    }
                                    else
                                    {
                                        passVaidation = false;
                                    }
                                }
                                if (item.Dist_Rejection_Comment != null && item.Dist_Rejection_Comment != "")
                                {
                                    Warning = "Validation Rejected by Distributor";
                                    passVaidation = false;
                                }
                                if (item.ASM_Rejection_Comment != null && item.ASM_Rejection_Comment != "")
                                {
                                    Warning = "Validation Rejected by TSL";
                                    passVaidation = false;
                                }
                                if (item.SD_Rejection_Comment != null && item.SD_Rejection_Comment != "")
                                {
                                    Warning = "Validation Rejected by SD";
                                    passVaidation = false;
                                }
                            }
                            // No rule fired at all, so nothing blocks the request.
                            if (Warning == "")
                            {
                                passVaidation = true;
                            }

                        }
                        else
                        {
                            // A null result from the procedure also lets the request pass.
                            passVaidation = true;
                        }
                    }


                    log.Info($"Method-AddSalesValidation-Request : Distributor {_SV.DistributorID} : Warning : {Warning}" + "btnVerify : " + passVaidation);
                    if (passVaidation)
                    {
                        // Reads the previous year's verified month and the integer
                        // USP_TotalRetailerSales returns for the distributor; neither call takes a
                        // territory.
                        int month = 0;
                        int previousYearSales;
                        using (RC_MobileEntities db = new RC_MobileEntities())
                        {
                            var monthList = db.USP_SelectVerifiedMonth_V1(_SV.DistributorID, (Convert.ToDateTime(date).Year - 1).ToString());
                            foreach (var item in monthList)
                            {
                                month = item.Month;
                            }
                            previousYearSales = db.USP_TotalRetailerSales(_SV.DistributorID, (Convert.ToDateTime(date).Year - 1).ToString());
                        }
                        // A current-year validation is refused while the previous year is not
                        // validated till month 12 and the distributor had retailer sales in that
                        // year. The month is the last row of USP_SelectVerifiedMonth_V1 for the
                        // previous year, or 0 when it returns none. The response is still Success;
                        // the reason is carried in Response.
                        if (month != 12 && Convert.ToDateTime(date).Year == DateTime.Now.Year && previousYearSales > 0)
                        {
                            log.Info($"Method-AddSalesValidation Distributor {_SV.DistributorID} Sales validation not completed for previous year till DEC");
                            response.IsStatus = true;
                            response.Response = "Sales validation not completed for previous year till DEC";
                            response.ResponseCode = ResponseCode.Success;
                            response.ResponseMessage = "Success";
                        }
                        else
                        {
                            // Last verified month of the current year for this territory, taken
                            // from the final row, with 0 (none verified) treated as 1.
                            int monthForUpdate = 0;
                            using (RC_MobileEntities db = new RC_MobileEntities())
                            {
                                var monthList = db.USP_SelectVerifiedMonth(_SV.DistributorID, (Convert.ToDateTime(date).Year).ToString(), _SV.TerritoryCode);
                                foreach (var item in monthList)
                                {
                                    monthForUpdate = Convert.ToInt32(item.Month);
                                }
                            }
                            monthForUpdate = monthForUpdate == 0 ? 1 : monthForUpdate;
                            int monthForCheck = Convert.ToInt32(Convert.ToDateTime(_SV.L1Month).Month);
                            // Writes one row per month from monthForUpdate through the requested
                            // month inclusive, each in its own context and call. Example: verified
                            // through 3 and a request for June writes months 3, 4, 5 and 6,
                            // rewriting month 3; with nothing verified, months 1 through 6 are
                            // written. An exception partway leaves the earlier months written and
                            // returns ExceptionOccur.
                            if (monthForUpdate != 0 && monthForUpdate < monthForCheck)
                            {
                                for (int month_ = monthForUpdate; month_ <= monthForCheck; month_++)
                                {
                                    using (RC_MobileEntities db = new RC_MobileEntities())
                                    {
                                        var save = db.USP_SalesValidationUpdateInsert(_SV.DistributorID, _SV.VarifierL1, Convert.ToDateTime(date).Year.ToString(), month_.ToString().Trim(), _SV.TerritoryCode);
                                    }
                                }
                                response.IsStatus = true;
                                response.Response = "Validated successfully!";
                                response.ResponseCode = ResponseCode.Success;
                                response.ResponseMessage = "Success";
                                log.Info($"Method-AddSalesValidation-Response : Distributor {_SV.DistributorID} : {Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
                            }
                            else
                            {
                                // Reached when the requested month is not after the last verified
                                // month, for example a second request for month 3 once months
                                // through 3 are verified; the message text is returned as it
                                // stands.
                                response.IsStatus = true;
                                response.Response = "please validate previous year first.";
                                response.ResponseCode = ResponseCode.Success;
                                response.ResponseMessage = "Success";
                                log.Info($"Method-AddSalesValidation : Distributor {_SV.DistributorID} : {Newtonsoft.Json.JsonConvert.SerializeObject(response)}");
                            }
                        }

                    }
                    else
                    {
                        // Blocked by the warning rules: the last warning is returned as Response.
                        response.IsStatus = true;
                        response.Response = Warning;
                        response.ResponseCode = ResponseCode.Success;
                        response.ResponseMessage = "Success";
                    }

                }
                else
                {
                    // The procedure refused or returned no row. The response carries its status
                    // and message, or defaults when there was no row, and no further checks run.
                    return response;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any step, including the later month writes, are logged and
                // returned with the full exception text; work committed by earlier calls is not
                // undone here.
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
                log.Info($"Method-AddSalesValidation-Exception : Distributor {_SV.DistributorID} : {ex}");
            }
            return response;
        }

        /// <summary>
        /// Returns the years from USP_SelectYearFrom2012ToCurrentYear as nullable ints, in the
        /// order the procedure gives them.
        /// </summary>
        public ClientResponse<List<int?>> Year()
        {
            ClientResponse<List<int?>> response = new ClientResponse<List<int?>>();
            List<int?> _list = new List<int?>();
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    _list = db.USP_SelectYearFrom2012ToCurrentYear().ToList();
                };
                response.IsStatus = true;
                response.Response = _list;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Returns the month number on the last row that USP_SelectVerifiedMonth gives for the
        /// distributor, year and territory, or 0 when there are none. AddSalesValidation reads the
        /// same procedure to find where its month writes start.
        /// </summary>
        public ClientResponse<int?> Month(string discode, string terrycode, string year)
        {
            ClientResponse<int?> response = new ClientResponse<int?>();
            int _output = 0;
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    var monthList = db.USP_SelectVerifiedMonth(discode, year, terrycode);
                    foreach (var item in monthList)
                    {
                        _output = Convert.ToInt32(item.Month);
                    }
                };
                response.IsStatus = true;
                response.Response = _output;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = null;
            }
            return response;
        }
        /// <summary>
        /// Calls USP_SIO_ValidationCancel_V4 and returns the integer it yields. Month must be
        /// numeric text; otherwise Convert.ToInt32 throws and the response carries ExceptionOccur
        /// with Response 0.
        /// </summary>
        public ClientResponse<int> CancelValidation(string LoginID, string DistributorID, string Year, string Month, string tcode)
        {
            ClientResponse<int> response = new ClientResponse<int>();
            int _output = 0;
            try
            {
                using (RC_MobileEntities db = new RC_MobileEntities())
                {
                    _output = db.USP_SIO_ValidationCancel_V4(LoginID, DistributorID, Year, Convert.ToInt32(Month), tcode);
                };
                response.IsStatus = true;
                response.Response = _output;
                response.ResponseCode = ResponseCode.Success;
                response.ResponseMessage = "Success";
            }
            catch (Exception ex)
            {
                response.IsStatus = false;
                response.ResponseCode = ResponseCode.ExceptionOccur;
                response.ResponseMessage = ex.ToString();
                response.Response = 0;
            }
            return response;
        }

        #region Private Region

        /// <summary>
        /// Labels the months after _fromDate up to the month before the current one, crossing back
        /// into last year when needed. Each label is an upper-case three-letter invariant month
        /// name, an apostrophe and a two-digit year. Example: on 10 May 2024 with _fromDate 1 Sep
        /// 2023, monthBefore is 3 and month_ is 4, giving OCT'23, NOV'23, DEC'23, JAN'24, FEB'24,
        /// MAR'24 and APR'24. A _fromDate older than last year gets only current-year months.
        /// </summary>
        private string[] GetMonthList(DateTime _fromDate)
        {
            int month_ = 0;
            int monthBefore = 0;
            int currentYear = _fromDate.Year;
            if (currentYear == DateTime.Now.Year - 1)
            {
                // Months left in last year after _fromDate; 0 for any other year.
                monthBefore = 12 - _fromDate.Month;
            }
            // The current month is excluded, so in January no current-year month is listed.
            if (DateTime.Now.Month != 1)
            {
                month_ = DateTime.Now.Month - 1;
            }
            // The array is sized exactly as monthBefore plus the current-year months listed. The
            // two loops below must together fill that many slots, or entries are left null or the
            // index overruns.
            int startMonth = _fromDate.Year == DateTime.Now.Year ? _fromDate.Month + 1 : 1;
            string[] Month = new string[Math.Max(0, month_ - startMonth + 1) + monthBefore];
            int j = 0;
            if (_fromDate.Year == DateTime.Now.Year - 1)
            {
                // The current year is used only to pick the month name; the suffix is last year's
                // two digits.
                for (int i = _fromDate.Month + 1; i <= 12; i++)
                {
                    Month[j] = new DateTime(DateTime.Now.Year, i, 1).ToString("MMM", System.Globalization.CultureInfo.InvariantCulture).Substring(0, 3).ToUpper() + "'" + DateTime.Now.AddYears(-1).ToString("yy");
                    j++;
                }
            }
            // When _fromDate is in the current year the list starts after its month. Example:
            // _fromDate 1 Feb 2024 on 10 May 2024 gives MAR'24 and APR'24. If _fromDate's month is
            // the previous month or later, the array has size 0 and nothing is added.
            for (int i = startMonth; i <= month_; i++)
            {
                Month[j] = new DateTime(DateTime.Now.Year, i, 1).ToString("MMM", System.Globalization.CultureInfo.InvariantCulture).Substring(0, 3).ToUpper() + "'" + DateTime.Now.ToString("yy");
                j++;
            }
            return Month;
        }

        /// <summary>
        /// Returns upper-case three-letter invariant month names from January through the month of
        /// _fromDate. Callers use only the length, which equals _fromDate.Month.
        /// </summary>
        private string[] GetMonthTillDate(DateTime _fromDate)
        {
            int months = _fromDate.Month;
            string[] Month = new string[months];
            for (int i = 1; i <= months; i++)
            {

                string _dateYear = new DateTime(_fromDate.Year, i, 1).ToString("MMM", System.Globalization.CultureInfo.InvariantCulture);
                Month[(i - 1)] = _dateYear.Substring(0, 3).ToUpper();

            }
            return Month;
        }
        /// <summary>
        /// Runs USP_SelectRetailerNavsionTotal_SIO_New through the context's raw connection and
        /// loads the whole result into a DataTable. Callers look rows up by a decimal ProductId
        /// column and read ordinals 1 and 3, so those shapes are part of the contract. Exceptions
        /// are rethrown to the caller.
        /// </summary>
        public DataTable getData(string Dist_Code, string Year, int Month, string Nav_Id)
        {
            DataTable dt = new DataTable();
            RC_MobileEntities context = new RC_MobileEntities();
            DbConnection conn = context.Database.Connection;
            // Records whether the connection was already open, so the finally block closes it only
            // when this method opened it.
            var connectionState = conn.State;
            try
            {
                // The context was created outside this block but is disposed when the block ends.
                using (context)
                {
                    if (connectionState != ConnectionState.Open) conn.Open();
                    using (DbCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "USP_SelectRetailerNavsionTotal_SIO_New";

                        cmd.CommandType = CommandType.StoredProcedure;
                        cmd.Parameters.Add(new SqlParameter("Dist_Code", Dist_Code));
                        cmd.Parameters.Add(new SqlParameter("Year", Year));
                        // Month is the number of months counted from January, passed as an int.
                        cmd.Parameters.Add(new SqlParameter("Month", Month));
                        cmd.Parameters.Add(new SqlParameter("Nav_Id", Nav_Id));

                        using (DbDataReader dr = cmd.ExecuteReader())
                        {
                            // Load reads every row into the table before the reader is disposed
                            // and the connection is released.
                            dt.Load(dr);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (connectionState != ConnectionState.Open) conn.Close();
            }
            return dt;
        }

        #endregion
    }
}
