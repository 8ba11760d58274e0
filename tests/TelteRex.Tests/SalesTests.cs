/*
 * Drives the sales entry and sales validation web services end to end, using the host that Site
 * reaches and the rows it writes straight into the database. Each test builds its own Setup with
 * fresh keys, so the tests do not share master data. The Setup helpers post entries, list them
 * back, post validations and read the last validated month, all as the setup's user. The tests
 * then check the replies and refusal messages, and the order rules: a month must be validated
 * before the next can be entered, and December must be validated before the next year.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Sales entry, sales validation.</summary>
    public class SalesTests
    {
        /// <summary>
        /// The previous calendar year, so January to March are complete past months; the tests use
        /// Year + 1 as the current year.
        /// </summary>
        static readonly int Year = DateTime.Now.Year - 1;

        /// <summary>Master data: a sign-in user who heads a territory, a distributor of it and a retailer
        /// mapped to both, two company products with NAV quantities for January..March of Year.</summary>
        class Setup
        {
            public TestUser User = new TestUser();
            public string Retailer, Dist, Territory;
            public int ProductA, ProductB;

            /// <summary>
            /// Passing retailerDistributor maps the retailer under that parent instead of Dist,
            /// which leaves it unmapped to the distributor named in its entries.
            /// </summary>
            public Setup(string retailerDistributor = null)
            {
                // One number keys the whole setup, e.g. n = 7 gives R7, D7, T7 and products 71 and
                // 72.
                int n = Site.Unique();
                Retailer = "R" + n; Dist = "D" + n; Territory = "T" + n; ProductA = n * 10 + 1; ProductB = n * 10 + 2;
                Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"TerritoryCode\") values (@p0, @p1, 'Ram', 'K', @p2, @p3)",
                         Retailer, "Shop " + n, (8000000000L + n).ToString(), Territory);
                Site.Sql("insert into \"BP_User\" (bp_id, \"User_Id\") values (@p0, @p1)", Retailer, User.Id);
                Site.Sql("insert into \"VW_BP_DIST\" (bp_id, bp_name, bp_status) values (@p0, 'Dist', true)", Dist);
                Site.Sql("insert into \"BP_Mapping\" (bp_id, parent_bp_id, \"TerritoryCode\") values (@p0, @p1, @p2)", Retailer, retailerDistributor ?? Dist, Territory);
                // Ties the user to the distributor and territory; the CreatedOn value is the plain
                // integer Year - 2.
                Site.Sql("insert into \"VW_Dist_Mapping_New_Dist\" (\"User_ID\", \"Name\", bp_id, \"TerritoryCode\", \"CreatedOn\") values (@p0, @p1, @p2, @p3, @p4)",
                         (int)User.Id, "Sio " + n, Dist, Territory, Year - 2);
                // The territory's head code is the user id, making the user its head.
                Site.Sql("insert into \"Geography\" (\"GeographyCode\", \"GeographyName\", \"GeographyHeadCode\", \"GeographyType\") values (@p0, @p0, @p1, 'TR')", Territory, User.Id.ToString());
                // This name is what the validation header later reports as Verifier_L1.
                Site.Sql("insert into \"GETEmployeeDetail\" (\"Login_ID\", \"EMP_NAME\") values (@p0, @p1)", User.Id, "Verifier " + n);
                Site.Sql("insert into \"VW_Product\" (prod_id, prod_name, \"Prod_company\", \"UOM\", prod_status) values (@p0, 'Seed A', 'RALTEVIO', 'KG', true), (@p1, 'Seed B', 'RALTEVIO', 'PKT', true)", ProductA, ProductB);
                // NAV for product A is 40 in January plus 10 in March, so 50 up to March; product
                // B has 5 in February.
                Site.Sql("insert into \"VW_Dist_Sales_Detail\" (bp_id, sd_year, sd_month, sd_type, prod_id, \"sd_Qty\") values (@p0, @p1, 'JAN', 'NAV', @p2, 40), (@p0, @p1, 'MAR', 'NAV', @p2, 10), (@p0, @p1, 'FEB', 'NAV', @p3, 5)",
                         Dist, Year, ProductA, ProductB);
            }

            /// <summary>
            /// Posts a one-line list dated the 12th of the month. With id 0 it adds a line, and
            /// with an existing id it changes that line. InputQty is derived, e.g. total 10 and
            /// scan 3 give 7.
            /// </summary>
            public JObject Enter(int month, int product, decimal total, decimal scan, long id = 0, int year = 0)
            {
                var line = new { Retailer_Sales_ID = id, Dis_code = Dist, RetailerId = Retailer, Date = new DateTime(year == 0 ? Year : year, month, 12).ToString("yyyy-MM-dd"),
                                 ProductId = product, TotalQty = total, ScanQty = scan, InputQty = total - scan, CreatedBy = User.Id.ToString() };
                return Site.Post("SalesEntry.svc/AddSalesEntry/", new[] { line }, User);
            }

            /// <summary>
            /// Queries with the 20th while entries are dated the 12th, so the list is matched by
            /// month; dates come back as the 1st.
            /// </summary>
            public JArray Lines(int month)
            {
                return (JArray)Site.Get("SalesEntry.svc/GetSalesEntryList/?RetailerID=" + Retailer + "&EntryDate=" + new DateTime(Year, month, 20).ToString("yyyy-MM-dd") + "&DIS_CODE=" + Dist, User)["response"]["SalesEntryList"];
            }

            /// <summary>
            /// Refusals come back with status false and are prefixed "refused: ", so assertions can
            /// tell them from text replies that carry status true.
            /// </summary>
            public string Validate(int month, int year = 0)
            {
                year = year == 0 ? Year : year;
                var sent = new { DistributorID = Dist, ValidationDate = new DateTime(year, month, 28).ToString("yyyy-MM-dd"), VarifierL1 = User.Id.ToString(),
                                 L1Month = new DateTime(year, month, 1).ToString("yyyy-MM-dd"), TerritoryCode = Territory, NavId = User.Id.ToString() };
                var result = Site.Post("SalesValidation.svc/AddSalesValidation/", sent, User);
                return (bool)result["status"] ? (string)result["response"] : "refused: " + result["message"];
            }

            public int MaxMonth(int year = 0)
            {
                return (int)Site.Get("SalesValidation.svc/GetMaxMonth/?DistributorID=" + Dist + "&Login_ID=" + User.Id + "&Year=" + (year == 0 ? Year : year), User)["response"];
            }
        }

        [Fact]
        public void EnteredSalesAreListedBackAndCanBeChanged()
        {
            var s = new Setup();
            string allowed = "MAR-" + Site.Unique();
            Site.Sql("insert into \"VW_Sales_Entry_For\" (\"Allow_Entry\") values (@p0)", allowed);
            Assert.Contains(allowed, Site.Get("SalesEntry.svc/GetSalesEntryFor/", s.User)["response"].Select(v => (string)v["SaleEntryFor"]));
            var retailers = Site.Get("SalesEntry.svc/GetRetailerDetails/?DistributorID=" + s.Dist + "&territoryCode=" + s.Territory, s.User)["response"];
            Assert.Equal(s.Retailer, (string)retailers.Single()["_bp_id"]);

            // The expected text matches the service reply exactly, spelling included.
            Assert.Equal("Data Saved Sucessfully", (string)s.Enter(3, s.ProductA, 10, 3)["response"]);
            var line = s.Lines(3).Single();
            // CreatedBy is returned as "E" followed by the user id.
            Assert.Equal(new object[] { s.ProductA, "Seed A", 10m, 3m, 7m, Year + "-03-01", "E" + s.User.Id },
                         new object[] { (int)line["ProductId"], (string)line["productName"], (decimal)line["TotalQty"], (decimal)line["ScanQty"], (decimal)line["InputQty"], (string)line["Date"], (string)line["CreatedBy"] });

            // Reusing the listed id changes product A to 12 and 4 instead of adding a line, so
            // March ends with two lines: A and the new B.
            s.Enter(3, s.ProductA, 12, 4, (long)line["Retailer_Sales_ID"]);
            s.Enter(3, s.ProductB, 2, 0);
            var products = Site.Get("SalesEntry.svc/GetRaltevioProductList/?RetailerID=" + s.Retailer + "&EntryDate=" + Year + "-03-05&DIS_CODE=" + s.Dist, s.User)["response"];
            var a = products.Single(p => (string)p["prod_id"] == s.ProductA.ToString());
            Assert.Equal(new[] { 12m, 4m }, new[] { (decimal)a["TotalQty"], (decimal)a["ScanQty"] });
            Assert.Equal(2, s.Lines(3).Count);
            Assert.Empty(s.Lines(4));

            // A list with an entry that has no date is refused whole.
            var lines = new[] { Year + "-03-12", null }.Select(d => new { Retailer_Sales_ID = 0L, Dis_code = s.Dist, RetailerId = s.Retailer, Date = d, ProductId = s.ProductA, TotalQty = 1m, ScanQty = 0m, InputQty = 1m, CreatedBy = s.User.Id.ToString() });
            // The first line is valid, but the check below shows it was not saved either.
            Assert.False((bool)Site.Post("SalesEntry.svc/AddSalesEntry/", lines, s.User)["status"]);
            Assert.Equal(12m, (decimal)s.Lines(3).Single(l => (int)l["ProductId"] == s.ProductA)["TotalQty"]);
        }

        [Fact]
        public void ValidatedMonthBlocksEntryUntilTheValidationIsCancelled()
        {
            var s = new Setup();
            s.Enter(3, s.ProductA, 30, 0);
            // ValidationID 0 asks for a new validation. The retailer total is the 30 entered, and
            // the NAV total is 50 (40 + 10).
            var details = Site.Get("SalesValidation.svc/GetSaleValidationDetails/?ValidationID=0&User_ID=" + s.User.Id + "&DistributorID=" + s.Dist + "&ValidationForDate=" + Year + "-03-15&TerritoryCode=" + s.Territory, s.User)["response"];
            var product = details["_ValidationProductEntity"].Single();
            Assert.Equal(new[] { 30m, 50m }, new[] { (decimal)product["RetailerTotal"], (decimal)product["NavTotal"] });
            Assert.Equal(s.Retailer, (string)product["ProductDetails"].Single()["RetailerID"]);

            Assert.Equal("Validated successfully!", s.Validate(3));
            Assert.Equal(3, s.MaxMonth());
            // A validated month takes no more entries.
            Assert.Equal("Validation is completed", (string)s.Enter(3, s.ProductA, 31, 0)["response"]);
            // A second validation of the same month is refused and names who validated it.
            Assert.Equal("Last Sales Validated by You Till MAR-" + Year, s.Validate(3));
            // Filling L4_Month changes the refusal from "by You" to "by SD".
            Site.Sql("update \"VW_Retailer_Sales_Validation_Master\" set \"L4_Month\" = \"L1_Month\" where \"Dist_code\" = @p0", s.Dist);
            Assert.Equal("Last Sales Validated by SD Till MAR-" + Year, s.Validate(3));

            var header = Site.Get("SalesValidation.svc/GetSaleValidationDetailsForDistributor/?DistributorID=" + s.Dist + "&ValidationForDate=" + Year + "&User_ID=" + s.User.Id, s.User)["response"]["_saleValidationDetails"];
            // The month is shown with a two-digit year.
            Assert.Equal("MAR-" + Year % 100, (string)header["L1_Month"]);
            Assert.StartsWith("Verifier ", (string)header["Verifier_L1"]);
            var months = Site.Get("SalesValidation.svc/GetSaleValidationFor/?ValidationID=" + header["Validation_ID"], s.User)["response"];
            // After March is validated, the months still open start at April.
            Assert.Equal("APR'" + Year % 100, (string)months.First()["Value"]);

            string cancel = "SalesValidation.svc/CancelSalesValidtion/?LoginID=" + s.User.Id + "&DistributorID=" + s.Dist + "&Year=" + Year + "&tcode=" + s.Territory + "&Month=";
            // Cancelling June, which was never validated, affects nothing and returns 0.
            // Cancelling March returns 1, after which the reported maximum falls to 2 and March
            // takes entries again.
            Assert.Equal(0, (int)Site.Post(cancel + "6", "{}", s.User)["response"]);
            Assert.Equal(1, (int)Site.Post(cancel + "3", "{}", s.User)["response"]);
            Assert.Equal(2, s.MaxMonth());
            Assert.Equal("Data Saved Sucessfully", (string)s.Enter(3, s.ProductA, 31, 0)["response"]);
        }

        [Fact]
        public void EntryIsRefusedForUnmappedRetailersPendingProfilesAndUnvalidatedPreviousMonths()
        {
            // The retailer's parent is not Dist, so the entry is refused as a pending profile
            // tagging.
            var unmapped = new Setup("D-other");
            Assert.Equal("Profile Tagging Pending for (" + unmapped.Retailer + ")retailer", (string)unmapped.Enter(3, unmapped.ProductA, 1, 0)["response"]);

            var s = new Setup();
            s.Enter(2, s.ProductA, 5, 0);
            // February holds an unvalidated entry, so March entry is refused.
            Assert.Equal("Previous Month Sales Validation is Pending", (string)s.Enter(3, s.ProductA, 5, 0)["response"]);
            // A profile approval row with RequestStatus 1 blocks entry even for the month that was
            // accepted before.
            Site.Sql("insert into \"VW_BP_Profile_Approval\" (bp_id, \"RequestStatus\") values (@p0, 1)", s.Retailer);
            Assert.Equal("Retailer profile approval pending", (string)s.Enter(2, s.ProductA, 6, 0)["response"]);
            // Only the first February entry remains, and nothing was saved for March.
            Assert.Single(s.Lines(2));
            Assert.Empty(s.Lines(3));
        }

        [Fact]
        public void ValidationIsRefusedBeyondNavForJanuaryAloneAndUntilLastYearIsValidated()
        {
            var s = new Setup();
            s.Enter(2, s.ProductB, 9, 0);
            // Product B has 9 sold in February against 5 of NAV, so the March validation is
            // refused.
            Assert.Equal("refused: Retailer sales exceed NAV for Seed B", s.Validate(3));
            // January of Year needs the year before it validated first.
            Assert.Equal("please validate previous year first.", s.Validate(1));
            Assert.Equal(0, s.MaxMonth());

            int thisYear = Year + 1;
            // The current year cannot be validated until December of Year is.
            Assert.Equal("Sales validation not completed for previous year till DEC", s.Validate(3, thisYear));
            // Raises product B's February NAV to 10, which covers the 9 sold.
            Site.Sql("insert into \"VW_Dist_Sales_Detail\" (bp_id, sd_year, sd_month, sd_type, prod_id, \"sd_Qty\") values (@p0, @p1, 'FEB', 'NAV', @p2, 5)", s.Dist, Year, s.ProductB);
            Assert.Equal("Validated successfully!", s.Validate(12));
            Assert.Equal("Validated successfully!", s.Validate(3, thisYear));
            Assert.Equal(3, s.MaxMonth(thisYear));
            // Without the user's credentials the same query fails with status false.
            Assert.False((bool)Site.Get("SalesValidation.svc/GetMaxMonth/?DistributorID=" + s.Dist + "&Login_ID=" + s.User.Id + "&Year=" + thisYear)["status"]);
            var header = Site.Get("SalesValidation.svc/GetSaleValidationDetailsForDistributor/?DistributorID=" + s.Dist + "&ValidationForDate=" + thisYear + "&User_ID=" + s.User.Id, s.User)["response"]["_saleValidationDetails"];
            var open = Site.Get("SalesValidation.svc/GetSaleValidationFor/?ValidationID=" + header["Validation_ID"], s.User)["response"].Select(m => (string)m["Value"]);
            Assert.DoesNotContain("MAR'" + thisYear % 100, open);
            // The year list is read without credentials and includes the current year.
            Assert.Contains(thisYear, Site.Get("SalesValidation.svc/GetYear/")["response"].Select(y => (int)y));
        }
    }
}
