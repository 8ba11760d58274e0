/*
 * Exercises the visit, commentary, pre-call brief, point statement and contest round operations
 * over HTTP, seeding the master and sales rows they read straight into the database. Retailer
 * links a new retailer to the user and to a distributor. RetailerWithSalesAndPoints adds this
 * year's and last year's sales for the current month plus points, ledger rows and a stubbed card,
 * and its numbers are the ones the brief assertions trace.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Visits and visit commentary; pre-call brief and retailer points.</summary>
    public class VisitPreCallTests
    {
        /// <summary>
        /// Computed once per run; Month is the invariant three-letter name in upper case, for
        /// example JUN, as the sales rows store it.
        /// </summary>
        static readonly int Year = DateTime.Now.Year;
        static readonly string Month = DateTime.Now.ToString("MMM", CultureInfo.InvariantCulture).ToUpper();

        static JObject AddVisit(TestUser user, string retailer, string plan, string mode = "A", int id = 0)
        {
            // Mode A with id 0 adds a visit, while the refusal test passes U with an id to update;
            // only retailer and planned date vary otherwise.
            return Site.Post("Visit.svc/AddVisits/", new { Mode = mode, Visit_id = id, VisitChannel = "FIELD", user_ID = user.Id, RetailerID = retailer,
                VisitPlanDt = plan, VisitStatus = "Planned", ModifiedBy = user.Id.ToString(), Lat = "18.52", Long = "73.85" }, user);
        }

        /// <summary>
        /// Both helpers sign in as the user whose visits they query and unwrap the response field.
        /// </summary>
        static JArray Visits(TestUser user) { return (JArray)Site.Get("Visit.svc/GetVisitData/?User_Id=" + user.Id, user)["response"]; }
        static int VisitCount(TestUser user) { return (int)Site.Get("Visit.svc/GetVisitCount/?User_Id=" + user.Id, user)["response"]; }

        /// <summary>A retailer of the user with a distributor (the retailer core's tables).</summary>
        static string Retailer(TestUser user)
        {
            // One SQL batch inserts the retailer, links it to the user through BP_User, maps it to
            // the new distributor and adds that distributor as active, so the brief's distributor
            // lookup finds Dist One.
            string r = "RV" + Site.Unique(), d = "DV" + Site.Unique();
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"State\") values (@p0, 'Krishna Agro', 'Ram', 'K', @p1, 'KA');" +
                     "insert into \"BP_User\" values (@p0, @p2); insert into \"BP_Mapping\" values (@p0, @p3, 'T1');" +
                     "insert into \"VW_BP_DIST\" (bp_id, bp_name, bp_owner_name, bp_add1, bp_rmn, bp_status) values (@p3, 'Dist One', 'Owner D', 'MG Road', '9000000001', true)",
                     r, (9100000000L + Site.Unique()).ToString(), user.Id, d);
            return r;
        }

        [Fact]
        public void AVisitAddedIsListedCountedAndUpdated()
        {
            var user = new TestUser();
            // Three days ahead at 09:30, so the visit is upcoming and counted.
            string plan = DateTime.Today.AddDays(3).ToString("yyyy-MM-dd") + " 09:30";
            int id = int.Parse((string)AddVisit(user, "R1", plan)["response"]);

            var listed = Visits(user).Single();
            Assert.Equal(id, (int)listed["Visit_id"]);
            Assert.Equal("R1", (string)listed["RetailerID"]);
            // The list reports the date as MM/dd/yyyy and the time without a leading zero, so
            // 09:30 comes back as 9:30.
            Assert.Equal(DateTime.Today.AddDays(3).ToString("MM/dd/yyyy"), (string)listed["AndroidDate"]);
            Assert.Equal("9:30", (string)listed["AndroidTime"]);
            Assert.Equal(1, VisitCount(user));

            var updated = Site.Post("Visit.svc/UpdateVisits/", new { Visit_id = id, user_ID = user.Id, VisitPlanDt = plan, VisitActualDt = plan,
                VisitRatingRaltevio = "Good", OrderValue = 2500, VisitStatus = "Done", ModifiedBy = user.Id.ToString() }, user);
            Assert.Equal("Update Success", (string)updated["response"]);
            // Once Done, the row holds status, order value with two decimals and rating, and the
            // count drops to 0, so done visits are not counted.
            Assert.Equal("Done 2500.00 Good", Site.Sql("select concat_ws(' ', visit_status, visit_order_val, visit_rating_1) from \"VW_Visits\" where visit_id = @p0", id));
            Assert.Equal(0, VisitCount(user));
        }

        [Fact]
        public void ACommentaryRecordsTheVisitTheNextPlannedVisitAndTheCollateral()
        {
            var user = new TestUser();
            string r = "RC" + Site.Unique(), next = DateTime.Today.AddDays(7).ToString("yyyy-MM-dd");
            var made = Site.Post("RCCommentary.svc/RcCommentaryInsert/", new { Retailer_ID = r, Latitude = "18.5", Longitude = "73.8", User_ID = user.Id,
                VisitRatingRaltevio = "4", OrderValue = 1200.5, VisitActulDateTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm"), VisitStatus = "Done",
                VisitPlanDt = next, ChannelofConfirmation = "SMS", CollateralType = "Banner", CollateralStatus = "Delivered", GiftCataLog = true }, user);
            // The response lists the created visit ids separated by commas.
            var ids = ((string)made["response"]).Split(',').Select(int.Parse).ToArray();

            var listed = Visits(user);
            // The listing sorted ascending must equal the ids as returned, so the response gives
            // them in ascending order.
            Assert.Equal(ids, listed.Select(v => (int)v["Visit_id"]).OrderBy(v => v));
            // The second id is the follow-up visit planned seven days ahead from VisitPlanDt; with
            // the first recorded as done, only it is counted.
            Assert.Equal(DateTime.Today.AddDays(7).ToString("MM/dd/yyyy"), (string)listed.Single(v => (int)v["Visit_id"] == ids[1])["AndroidDate"]);
            Assert.Equal(1, VisitCount(user));
            // The collateral row is keyed by the retailer id, not by a visit.
            Assert.Equal("Banner Delivered SMS", Site.Sql("select concat_ws(' ', coll_type, coll_status, \"Coll_Channel\") from \"VW_bp_collaterals\" where bp_id = @p0", r));

            // Without VisitPlanDt no follow-up is made, so the response holds a single id and no
            // comma.
            var alone = Site.Post("RCCommentary.svc/RcCommentaryInsert/", new { Retailer_ID = r, User_ID = user.Id, VisitStatus = "Done" }, user);
            Assert.DoesNotContain(",", (string)alone["response"]);
        }

        [Fact]
        public void ListingPutsOverdueVisitsInStateAAndOnlyVisitsToMakeAreCounted()
        {
            var user = new TestUser();
            // Planned two days ago, this visit is overdue.
            int overdue = int.Parse((string)AddVisit(user, "R1", DateTime.Today.AddDays(-2).ToString("yyyy-MM-dd"))["response"]);
            AddVisit(user, "R2", DateTime.Today.AddDays(1).ToString("yyyy-MM-dd"));

            Assert.Equal(2, Visits(user).Count);
            // The overdue visit's stored status reads A after the listing, although it was added
            // as Planned.
            Assert.Equal("A", Site.Sql("select visit_status::text from \"VW_Visits\" where visit_id = @p0", overdue));
            // Only tomorrow's visit is still to make, so the count is 1 of the 2 listed.
            Assert.Equal(1, VisitCount(user));
        }

        [Fact]
        public void VisitMistakesAreRefused()
        {
            var user = new TestUser();
            // Updating an id no visit has, int.MaxValue here, is answered with 0 rather than an
            // error.
            Assert.Equal("0", (string)AddVisit(user, "R1", "2030-01-01", "U", int.MaxValue)["response"]);

            // An unparseable plan date fails with status false and the .NET FormatException name
            // in the message.
            var badDate = AddVisit(user, "R1", "31/31/2030");
            Assert.False((bool)badDate["status"]);
            Assert.Contains("FormatException", (string)badDate["message"]);
            // An update with an unparseable plan date and no user is refused the same way.
            Assert.False((bool)Site.Post("Visit.svc/UpdateVisits/", new { Visit_id = 1, VisitPlanDt = "someday" }, user)["status"]);

            // The stranger's row is stored with the default password before the initializer sets
            // wrong, so only the headers carry the mismatch and sign-in is refused.
            var stranger = new TestUser { Password = "wrong" };
            Assert.Equal("Please check the password you have entered.", (string)Site.Get("Visit.svc/GetVisitData/?User_Id=" + user.Id, stranger)["message"]);
            // No add above succeeded, so the user's visit list is empty.
            Assert.Empty(Visits(user));
        }

        /// <summary>Sales, points statements, PAYBACK card and ROOTS ledger of a retailer.</summary>
        static string RetailerWithSalesAndPoints(TestUser user, out string card)
        {
            string r = Retailer(user);
            // p seeds the product ids p, p + 1 and p + 2 and the points record id.
            int p = Site.Unique();
            // The card number is 70 followed by the counter padded to eight digits.
            card = "70" + Site.Unique().ToString("D8");
            // This year: product p 1200 and p + 1 500, summary 1700; last year: p 800 and p + 2
            // 300, summary 850. Growth is (1700 - 850) / 850 = 100 percent.
            Site.Sql("insert into \"VW_Product\" (prod_id, prod_name) values (@p1, 'Seed A' || @p1), (@p1 + 1, 'Seed B' || @p1), (@p1 + 2, 'Seed C' || @p1);" +
                     "insert into \"VW_Sales_Detail\" (\"User_ID\", bp_id, sd_year, sd_month, sd_type, prod_id, sd_revenue) values " +
                     " (@p2, @p0, @p3, @p4, 'SALES', @p1, 1200), (@p2, @p0, @p3, @p4, 'SALES', @p1 + 1, 500), (@p2, @p0, @p3 - 1, @p4, 'SALES', @p1, 800), (@p2, @p0, @p3 - 1, @p4, 'SALES', @p1 + 2, 300);" +
                     "insert into \"VW_Sales_Summary\" (\"User_Id\", bp_id, ss_year, ss_month, ss_type, \"ss_Value\") values (@p2, @p0, @p3, @p4, 'SALES', 1700), (@p2, @p0, @p3 - 1, @p4, 'SALES', 850);" +
                     "insert into \"VW_Points\" (\"RecordID\", bp_id, pts_as_on_date, pts_prov, pts_item_eligiblefor) values (@p1, @p0, current_date, 150, 'Mixer');" +
                     "insert into \"VW_Retailer_Points_V2\" (\"RetailerId\", \"RaltevioPoints\", \"NetWorkPoints\", \"TotalBurnPoints\", \"BalancePoints\", \"Points\", \"TotalAvailableLanvolix\", \"TableName\", \"BalanceTill\", \"PointsExpiryDate\") values " +
                     " (@p0, 1000, 50, 200, 850, 30, null, 'CP', '2026-12-01', '2027-03-31'), (@p0, 0, 0, 100, 400, 0, 500, 'ROOTS', '2026-12-01', '');" +
                     "insert into \"VW_Retailer_CardPoints\" values (@p0, @p5, 1, @p5, 'CP');" +
                     "insert into \"Lanvolix_Points_Ledger\" (\"Retailer_ID\", \"SD\", \"Points\", \"Transaction_Type\") values (@p0, 'SD1', 500, 'Earn'), (@p0, 'SD1', -100, 'Earn')",
                     r, p, (int)user.Id, Year, Month, card);
            // The stub reports 777 for this card, the value the brief shows as Point_Balance.
            Site.Stub("_admin/payback/members", new { CardNumber = card, MobileNumber = "9123456789", Balance = 777 });
            return r;
        }

        [Fact]
        public void PreCallBriefAndPointStatementShowTheRetailersSalesAndPoints()
        {
            var user = new TestUser();
            string r = RetailerWithSalesAndPoints(user, out string card);
            // A sales validation row and a marketing organisation row for the user fill further
            // brief sections.
            Site.Sql("insert into \"VW_Sales_Validation\" (\"User_ID\", bp_id, sales_entered_till_dt, sales_validated_by) values (@p1, @p0, '2026-11-30', 'Dist One');" +
                     "insert into \"VW_Marketing_orgn\" values (@p0, @p1, null)", r, (int)user.Id);

            var brief = Site.Get("RetailerPreCallDetails.svc/GetPreCallDetails/?RetailerID=" + r + "&isNotificationRequired=0&User_Id=" + user.Id, user)["response"];
            Assert.Equal(1700m, (decimal)brief["RcOverAllGrowthList"]["CurrentYearGrowth"]);
            Assert.Equal(100m, (decimal)brief["RcOverAllGrowthList"]["YearlyGrowthPercentage"]);
            // Ordering by name gives Seed A, B, C with this year's and last year's revenue each, 0
            // where a year has no row.
            Assert.Equal(new[] { "1200 800", "500 0", "0 300" }, brief["ProductList"].OrderBy(x => (string)x["ProductName"]).Select(x => x["currentYearRevenue"] + " " + x["PreviousYearRevenue"]));
            // The month key is an underscore plus the month in title case, so JUN becomes _Jun.
            Assert.Equal(1700d, (double)brief["BiggestMonthList"]["BiggestMonthCurrentYear"]["_" + Month.Substring(0, 1) + Month.Substring(1).ToLower()]);
            Assert.Equal("Dist One", (string)brief["DistributorList"]["Firm_Name"]);
            Assert.Equal(user.Mobile, (string)brief["MarketIgnitionTeamList"]["Phone"]);
            Assert.Equal("Krishna Agro", (string)brief["RetailerDetails"]["_bp_name"]);
            var points = brief["RetailerPointList"];
            // Provisional points and the eligible item come from the VW_Points row, and the point
            // balance is the stub's 777.
            Assert.Equal("150 1250 777 Mixer", $"{points["Provisional_Point"]} {points["Total"]} {points["Point_Balance"]} {points["Eligible_For"]}");
            Assert.Equal("400 100", brief["pointDetailProperty"]["lanvolix"]["availableBalance"] + " " + brief["pointDetailProperty"]["lanvolix"]["redeemedPointsPB"]);

            Site.Sql("insert into \"Clp_Cust_Header\" (\"Cust_Id\", \"MobileNo\", \"DeviceId\", \"AuthToken\") values (@p0, 9123456789, 'DEV', 'TOK')", r);
            // The statement needs device headers matching the Clp_Cust_Header row just inserted,
            // and its point list must equal the brief's exactly.
            var statement = Site.Send(HttpMethod.Get, "RetailerPreCallDetails.svc/GetRetailerPointStatement/?RetailerID=" + r, null, user,
                "custId", r, "mobileNo", "9123456789", "deviceId", "DEV", "authenticationToken", "TOK")["response"];
            Assert.Equal(points.ToString(), statement["RetailerPointList"].ToString());
            // The cp section's apiBalance carries the stubbed card balance.
            Assert.Equal("777", (string)statement["pointDetailProperty"]["cp"]["apiBalance"]);
        }

        [Fact]
        public void PointStatementWantsTheDeviceHeadersAndEveryCardMustBeKnownToPayback()
        {
            var user = new TestUser();
            string r = RetailerWithSalesAndPoints(user, out string card);
            // No device row exists for this retailer, so any token, here stale, is refused.
            var stale = Site.Send(HttpMethod.Get, "RetailerPreCallDetails.svc/GetRetailerPointStatement/?RetailerID=" + r, null, user,
                "custId", r, "mobileNo", "9123456789", "deviceId", "DEV", "authenticationToken", "stale");
            Assert.Equal("Invalid user, Please register and try again", (string)stale["message"]);

            // A second card, prefixed 79, is never registered with the stub, and the brief then
            // comes back with status false.
            Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, @p1, 1, @p1, 'SEED')", r, "79" + Site.Unique().ToString("D8"));
            var brief = Site.Get("RetailerPreCallDetails.svc/GetPreCallDetails/?RetailerID=" + r + "&isNotificationRequired=0&User_Id=" + user.Id, user);
            Assert.False((bool)brief["status"]);
            Assert.Contains("NullReferenceException", (string)brief["message"]);
        }

        [Fact]
        public void RoundPointsAreThoseTheContestResponseEarnedPerProgram()
        {
            var user = new TestUser();
            string r = Retailer(user);
            // The program id falls between 20000 and 29999, and round and round + 1 are the two
            // round ids created below.
            int program = 20000 + Site.Unique() % 10000, round = Site.Unique();
            // Both rounds and both questions belong to the program, and BP_Program enrols the
            // retailer in it.
            Site.Sql("insert into \"VW_ThreeD_ContestRoundMaster\" values (@p0, 'Round 1', '2026-11-01', '2026-11-30', @p1, @p0), (@p0 + 1, 'Round 2', '2026-12-01', '2026-12-31', @p1, @p0 + 1);" +
                     "insert into \"VW_ThreeDContestQuestionMaster\" values (@p0, 0, 'Stock', 0, '2', @p1), (@p0 + 1, 1, 'Shelves', 1, '5', @p1);" +
                     "insert into \"BP_Program\" values (@p2, @p1, '3D')", round, program, r);
            // Only round 2 is answered: 10.5 and 3 against question values 2 and 5 match 10.5 × 2
            // + 3 × 5 = 36, the points returned.
            var earned = Site.Post("Retailer.svc/InsertResponseThreeDContest/", new { RetailerID = r, UserID = user.Id.ToString(), ContestRound = round + 1, AnsQ0 = 10.5, AnsQ1 = 3, ProgramId = program }, user);
            Assert.Equal(36m, (decimal)earned["response"]);

            // Both services must give the same list for the same retailer and program.
            foreach (var service in new[] { "RoundCalculatedPoints.svc", "Retailer.svc" })
            {
                var rounds = Site.Get(service + "/GetRoundCalculatedPointsList/?Retailer_Id=" + r + "&ProgramId=" + program, user)["response"];
                // Round 1, never answered, shows 0.00 Not Submitted; round 2 shows the 36 earned
                // as Evaluated.
                Assert.Equal(new[] { "Round 1 0.00 Not Submitted", "Round 2 36.00 Evaluated" }, rounds.Select(x => $"{x["RountName"]} {x["RoundPoints"]} {x["EvaluationStatus"]}"));
                // The next program id has no rounds for this retailer, so its list is empty.
                Assert.Empty(Site.Get(service + "/GetRoundCalculatedPointsList/?Retailer_Id=" + r + "&ProgramId=" + (program + 1), user)["response"]);
            }
        }
    }
}
