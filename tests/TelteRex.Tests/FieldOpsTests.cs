/*
 * Integration tests for the Competitor, Complaint, Interaction, Greeting, Distributor and
 * Calculator services. Setup writes a retailer master row linked to a fresh user, and its Get and
 * Post helpers call as that user. The Product, Complaint and Interaction helpers insert seed rows.
 * Every id is derived from the Setup's unique N, either alone or as N * 10 + k. Mail and SMS sent
 * by the services are checked through files under Site.StubData.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Competitor data, complaints, interactions, greetings, distributors, quantity calculator.</summary>
    public class FieldOpsTests
    {
        /// <summary>A sign-in user and a retailer it looks after (master data).</summary>
        class Setup
        {
            public TestUser User = new TestUser();
            /// <summary>
            /// The unique number behind the retailer id, the mobile and most seed-row ids in a
            /// test.
            /// </summary>
            public int N = Site.Unique();
            public string Retailer, Mobile;

            /// <summary>
            /// A null dob or anniversary is inserted as a null date. The greeting test passes dates
            /// so that a birthday falls today and an anniversary tomorrow.
            /// </summary>
            public Setup(DateTime? dob = null, DateTime? anniversary = null)
            {
                Retailer = "RF" + N; Mobile = (7000000000L + N).ToString();
                Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"State\", \"Shop_Address1\", \"Retailer_DoB\", \"Wed_aniversary\") " +
                         "values (@p0, @p1, 'Ravi', 'Kumar', @p2, 'KA', 'Market Rd', @p3, @p4)", Retailer, "Shop " + N, Mobile, dob, anniversary);
                // Links the retailer to the user, so user-scoped lists and greetings find it.
                Site.Sql("insert into \"BP_User\" (bp_id, \"User_Id\") values (@p0, @p1)", Retailer, User.Id);
            }

            /// <summary>
            /// Both helpers send every request as this Setup's user.
            /// </summary>
            public JObject Get(string path) { return Site.Get(path, User); }
            public JObject Post(string path, object body) { return Site.Post(path, body, User); }
        }

        /// <summary>
        /// Inserts an active product row with unit KG. Company "RALTEVIO" sorts it into the
        /// own-share list; any other company goes to the others list.
        /// </summary>
        static void Product(int id, string name, string company)
        {
            Site.Sql("insert into \"VW_Product\" (prod_id, prod_name, \"Prod_company\", \"UOM\", prod_status) values (@p0, @p1, @p2, 'KG', true)", id, name, company);
        }

        [Fact]
        public void CompetitorSharesAreStoredListedByCompanyAndRevised()
        {
            // Product ids N * 10 + 1 and + 2 do not collide across tests because N is unique.
            var s = new Setup();
            Product(s.N * 10 + 1, "Own " + s.N, "RALTEVIO");
            Product(s.N * 10 + 2, "Rival " + s.N, "OtherCo");
            Assert.Contains(s.Get("Competitor.svc/GetCompetitorData/")["response"], p => (string)p["prod_name"] == "Rival " + s.N && (string)p["Prod_company"] == "OtherCo");

            // Builds one share line per product. AppKey is echoed back beside the ServerKey the
            // server assigns.
            Func<int, double, string, object> line = (product, revenue, key) => new { RetailerId = s.Retailer, CID = "C1", Brand_Id = product.ToString(), Brand_Rev = revenue, Context = "VISIT", Channel = "APP", CreatedBy = s.User.Id.ToString(), AppKey = key };
            var keys = (JArray)s.Post("Competitor.svc/AddCompetitorData/", new[] { line(s.N * 10 + 1, 60, "a"), line(s.N * 10 + 2, 40, "b") })["response"];
            // Keys come back in the order the lines were posted.
            Assert.Equal(new[] { "a", "b" }, keys.Select(k => (string)k["AppKey"]));
            string own = (string)keys[0]["ServerKey"];

            // Mode "M" with AutoID set to the first line's server key revises that row's Brand_Rev
            // to 75.5. The same ServerKey is returned.
            var revised = s.Post("Competitor.svc/AddCompetitorData/", new[] { new { AutoID = decimal.Parse(own), Brand_Rev = 75.5, ModifiedBy = "me", Mode = "M", AppKey = "a" } });
            Assert.Equal(own, (string)revised["response"][0]["ServerKey"]);

            var list = s.Get("Competitor.svc/GetCompetitorDataList/?RetailerId=" + s.Retailer + "&Context=VISIT")["response"];
            var mine = (JObject)list["RaltevioShare"].Single();
            Assert.Equal(own, (string)mine["AutoID"]);
            Assert.Equal(75.5, (double)mine["Brand_Rev"]);
            Assert.Equal("Own " + s.N, (string)mine["ProductName"]);
            Assert.Equal("Rival " + s.N, (string)list["OtherShare"].Single()["ProductName"]);
            // Lines were stored with Context "VISIT", so another context lists none.
            Assert.Empty(s.Get("Competitor.svc/GetCompetitorDataList/?RetailerId=" + s.Retailer + "&Context=OTHER")["response"]["OtherShare"]);
        }

        /// <summary>
        /// A null resolved date leaves Cmplnt_res_dt empty. The role decides whether the complaint
        /// lists under My or Retailer complaints.
        /// </summary>
        static void Complaint(Setup s, string id, string role, string status, DateTime date, DateTime? resolved = null)
        {
            Site.Sql("insert into \"VW_Complaints_hdr\" (cmplnt_id, cmplnt_logged_by_role, \"User_Id\", bp_id, cmplnt_cat, cmplnt_status, cmplnt_dt, cmplnt_desc, cmplnt_tat, \"Cmplnt_res_dt\") " +
                     "values (@p0, @p1, @p2, @p3, 'Product', @p4, @p5, 'Leaking cans', 10, @p6)", id, role, s.User.Id, s.Retailer, status, date, resolved);
        }

        [Fact]
        public void ComplaintsAreListedWithTheirResponsesAndANewOneIsMailedToTheHelpdesk()
        {
            // An open SELF complaint and a resolved RETAILER one land in MyComplaints.Pending and
            // RetailerComplaints.Closed. The resolved one carries one helpdesk response row.
            var s = new Setup();
            string open = "CO" + s.N, closed = "CC" + s.N;
            Complaint(s, open, "SELF", "Open", DateTime.Now.AddDays(-2));
            Complaint(s, closed, "RETAILER", "Resolved", DateTime.Now.AddDays(-8), DateTime.Now.AddDays(-3));
            Site.Sql("insert into \"VW_Complaints_dtl\" (\"RecordId\", cmplnt_id, cmplnt_response_dt, cmplnt_response_dtls, cmplnt_response_by) values (@p0, @p1, now(), 'Replaced the cans', 'Helpdesk')", s.N, closed);

            var list = s.Get("Complaint.svc/GetComplaintList/?User_Id=" + s.User.Id + "&PageIndex=0")["response"];
            Assert.Equal(2, (int)list["TotalRecordCount"]);
            Assert.Equal(open, (string)list["MyComplaints"]["Pending"].Single()["ComplaintId"]);
            var retailerClosed = list["RetailerComplaints"]["Closed"].Single();
            Assert.Equal(closed, (string)retailerClosed["ComplaintId"]);
            // The retailer's mobile comes from its master row, not from the complaint.
            Assert.Equal(s.Mobile, (string)retailerClosed["RetailerMobileNo"]);

            var details = s.Get("Complaint.svc/GetComplaintDetails/?CompliantID=" + closed)["response"];
            Assert.Equal("Replaced the cans", (string)details["ComplaintResponseDetials"].Single()["ComplaintResponseDtls"]);
            Assert.Equal(s.Retailer, (string)details["RetailerId"]);

            string message = "Cans leak again " + s.N;
            // A new complaint is written as an .eml file. Its subject names the user and the
            // retailer's firm ("Shop " + N), and Reply-To is the user's email.
            Assert.True((bool)s.Post("Complaint.svc/AddCompliant/", new { RetailerID = s.Retailer, UserID = s.User.Id, Message = message })["status"]);
            // The mail folder can hold mails from other tests, so the mail is found by its unique
            // message text.
            string mail = Directory.GetFiles(Path.Combine(Site.StubData, "mail"), "*.eml").Select(File.ReadAllText).Single(m => m.Contains(message));
            Assert.Contains("Subject:  Complaint logged by Test User " + s.User.Id + " for Retailer Shop " + s.N, mail);
            Assert.Contains("Reply-To: " + s.User.Email, mail);
        }

        [Fact]
        public void ComplaintAndInteractionListsCoverTheLastFiveMonthsTenAPage()
        {
            var s = new Setup();
            // Start is the first day of the month five months back; in March it is 1 October.
            var start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(-5);
            // Eleven complaints from 1 to 11 hours old, and one dated exactly at start.
            for (int i = 0; i < 11; i++) Complaint(s, "CP" + s.N + "_" + i, "SELF", "Open", DateTime.Now.AddHours(-i - 1));
            Complaint(s, "CX" + s.N, "SELF", "Open", start);
            var page1 = s.Get("Complaint.svc/GetComplaintList/?User_Id=" + s.User.Id + "&PageIndex=1")["response"];
            // Eleven are counted, so the complaint dated at start is outside the window.
            Assert.Equal(11, (int)page1["TotalRecordCount"]);
            // Ten per page with newest first, so page 1 (the second page) holds only _10, the
            // oldest of the eleven.
            Assert.Equal("CP" + s.N + "_10", (string)page1["MyComplaints"]["Pending"].Single()["ComplaintId"]);

            Interaction(s, s.N * 10 + 1, "INBOUND", "PHONE", start);
            Interaction(s, s.N * 10 + 2, "INBOUND", "PHONE", start.AddMinutes(1));
            // Only the interaction one minute after start counts; the one at start is left out.
            Assert.Equal(1, (int)s.Get("Interaction.svc/GetInteractionList/?User_Id=" + s.User.Id + "&PageIndex=0")["response"]["TotalRecordCount"]);
        }

        static void Interaction(Setup s, int id, string direction, string channel, DateTime date)
        {
            // The description is direction plus channel, so each row can be recognised in the
            // lists.
            Site.Sql("insert into \"VW_Interaction\" (int_id, \"Int_dir\", int_logged_channel, int_logged_by_role, \"User_Id\", bp_id, int_cat, int_status, int_dt, int_desc, int_tat) " +
                     "values (@p0, @p1, @p2, 'SELF', @p3, @p4, 'Scheme', 'Open', @p5, @p6, 3)", id, direction, channel, s.User.Id, s.Retailer, date, direction + " " + channel);
        }

        [Fact]
        public void InteractionsAreSplitByDirectionAndChannelAndShownOneByOne()
        {
            var s = new Setup();
            // Mixed-case "Inbound"/"Phone" still lands under Inbound.Phone.
            Interaction(s, s.N * 10 + 1, "Inbound", "Phone", DateTime.Now.AddHours(-1));
            Interaction(s, s.N * 10 + 2, "OUTBOUND", "MAIL", DateTime.Now.AddHours(-2));
            Interaction(s, s.N * 10 + 3, "OUTBOUND", "FAX", DateTime.Now.AddHours(-3));

            var list = s.Get("Interaction.svc/GetInteractionList/?User_Id=" + s.User.Id + "&PageIndex=0")["response"];
            Assert.Equal(3, (int)list["TotalRecordCount"]);
            Assert.Equal("Inbound Phone", (string)list["Inbound"]["Phone"].Single()["InteractionDesc"]);
            // An OUTBOUND MAIL interaction is listed under the Outbound "SMS" key, with the
            // retailer's firm name.
            Assert.Equal("OUTBOUND MAIL", (string)list["Outbound"]["SMS"].Single()["InteractionDesc"]);
            Assert.Equal("Shop " + s.N, (string)list["Outbound"]["SMS"][0]["RetailerName"]);
            Assert.Empty(list["Outbound"]["Phone"]);

            // Fetched by id, the FAX interaction comes back whole with its User_Id.
            var one = s.Get("Interaction.svc/GetInteractionDetails/?InteractionID=" + (s.N * 10 + 3))["response"];
            Assert.Equal("OUTBOUND FAX", (string)one["InteractionDesc"]);
            Assert.Equal(s.User.Id, (long)one["User_Id"]);
        }

        [Fact]
        public void GreetingsOfTodayAndTomorrowAreListedAndSentToTheRetailersMobile()
        {
            // The date of birth is today 40 years ago, and the anniversary is tomorrow 12 years
            // ago.
            var s = new Setup(DateTime.Today.AddYears(-40), DateTime.Today.AddDays(1).AddYears(-12));
            Site.Sql("insert into \"VW_bp_collaterals\" (bp_id, coll_type, coll_url) values (@p0, 'RetailerProfile', '/p.jpg')", s.Retailer);
            var list = s.Get("Greeting.svc/GetGreetingList/?User_Id=" + s.User.Id)["response"];
            var today = list["TodayGreeting"].Single();
            Assert.Equal("Birthday", (string)today["GreetingEvent"]);
            Assert.Equal(s.Mobile, (string)today["MobileNumber"]);
            Assert.Equal("/p.jpg", (string)today["ImageURl"]);
            Assert.Equal("Anniversary", (string)list["TomorrowGreeting"].Single()["GreetingEvent"]);

            // Each send reads the gateway's answer to the end, so a third one in a row does not wait for a connection.
            for (int i = 0; i < 3; i++)
                Assert.Equal(1, (int)s.Post("Greeting.svc/SendGreeting/", new { RetailerID = s.Retailer, Message = "Happy birthday & more " + s.N + i })["responseCode"]);
            // Only the last message is checked. i is appended to N as text, so for N = 57 the text
            // ends "572". The "&" appears unescaped in the logged JSON.
            Assert.Contains("{\"MobileNo\":\"" + s.Mobile + "\",\"SMS_Text\":\"Happy birthday & more " + s.N + "2\"", File.ReadAllText(Path.Combine(Site.StubData, "sms.log")));
        }

        /// <summary>
        /// Unknown complaint, interaction and retailer ids, and an unknown product code, each give
        /// status false or the greeting error message.
        /// </summary>
        [Fact]
        public void UnknownIdsAreRefused()
        {
            var s = new Setup();
            Assert.False((bool)s.Get("Complaint.svc/GetComplaintDetails/?CompliantID=none" + s.N)["status"]);
            Assert.False((bool)s.Post("Complaint.svc/AddCompliant/", new { RetailerID = "none" + s.N, UserID = s.User.Id, Message = "x" })["status"]);
            Assert.False((bool)s.Get("Interaction.svc/GetInteractionDetails/?InteractionID=" + s.N)["status"]);
            var greeting = s.Post("Greeting.svc/SendGreeting/", new { RetailerID = "none" + s.N, Message = "x" });
            Assert.Equal("Error in sending greeting message.", (string)greeting["message"]);
            Assert.False((bool)s.Get("Calculator.svc/GetCalculatedQuantityDetails/?RetailerID=" + s.Retailer + "&ProductCode=none" + s.N)["status"]);
        }

        [Fact]
        public void DistributorsOfTheUsersTerritoriesArePagedSearchedAndDetailed()
        {
            // Two territories are headed by the user, and a third distributor is mapped to
            // territory TX + N, which the user does not head. Only Alpha and Beta are listed.
            var s = new Setup();
            string north = "TN" + s.N, south = "TS" + s.N, alpha = "DA" + s.N, beta = "DB" + s.N;
            foreach (var t in new[] { north, south })
                Site.Sql("insert into \"Geography\" (\"GeographyCode\", \"GeographyName\", \"GeographyHeadCode\", \"GeographyType\") values (@p0, @p0, @p1, 'TR')", t, s.User.Id.ToString());
            foreach (var d in new[] { new[] { alpha, "Alpha " + s.N, north }, new[] { beta, "Beta " + s.N, south }, new[] { "DC" + s.N, "Cee " + s.N, "TX" + s.N } })
            {
                Site.Sql("insert into \"VW_BP_DIST\" (bp_id, bp_name, bp_owner_name, bp_rmn, bp_state, bp_status) values (@p0, @p1, 'Owner', '9000000000', 'KA', true)", d[0], d[1]);
                Site.Sql("insert into \"VW_Dist_Mapping_New_Dist\" (\"User_ID\", bp_id, \"TerritoryCode\") values (@p0, @p1, @p2)", (int)s.User.Id, d[0], d[2]);
            }
            Site.Sql("insert into \"VW_bp_collaterals\" (bp_id, coll_type, coll_url) values (@p0, 'DistributorProfile', '/DistributorProfile/1.jpg')", alpha);
            Site.Sql("insert into \"VW_Retailer_Sales_Validation_Master\" (\"Dist_code\", \"TerritoryCode\", \"Year\", \"L1_Month\") values (@p0, @p1, 2024, '2024-03-01')", alpha, north);

            var page = (JArray)s.Get("Distributor.svc/GetDistributorList/?User_Id=" + s.User.Id + "&PageIndex=0")["response"];
            Assert.Equal(new[] { alpha, beta }, page.Select(d => (string)d["Distributor_id"]));
            Assert.Equal("/DistributorProfile/1.jpg", (string)page[0]["ImageUrl"]);
            // The L1_Month of 2024-03-01 is shown as "MAR-24".
            Assert.Equal("MAR-24", (string)page[0]["VarifiedTill"]);
            Assert.True((decimal)page[0]["ValidationID"] > 0);
            // Two distributors fit on page 0, so page 1 is empty.
            Assert.Empty(s.Get("Distributor.svc/GetDistributorList/?User_Id=" + s.User.Id + "&PageIndex=1")["response"]);
            // GetDistributor returns the user's territories; the second one is south.
            Assert.Equal(south, (string)s.Get("Distributor.svc/GetDistributor/?User_Id=" + s.User.Id)["response"][1]["TerritoryCode"]);

            // The search looks in all of the user's territories.
            Assert.Equal(beta, (string)s.Get("Distributor.svc/GetDistributorListForSearch/?User_Id=" + s.User.Id + "&SearchFilter=beta")["response"].Single()["Distributor_id"]);
            Assert.Equal(alpha, (string)s.Get("Distributor.svc/GetDistributorListForSearch/?User_Id=" + s.User.Id + "&SearchFilter=alpha")["response"].Single()["Distributor_id"]);

            int product = s.N * 10;
            Product(product, "Seed " + s.N, "RALTEVIO");
            // Alpha sold 5 units for 500 in January and 2 for 200 in February of the current year.
            Site.Sql("insert into \"VW_Dist_Sales_Detail\" (\"User_ID\", bp_id, sd_year, sd_month, sd_type, prod_id, \"sd_Qty\", sd_revenue) values (@p0, @p1, @p2, 'JAN', 'NAV', @p3, 5, 500), (@p0, @p1, @p2, 'FEB', 'NAV', @p3, 2, 200)",
                     s.User.Id, alpha, DateTime.Now.Year, product);
            Site.Sql("insert into \"VW_Dist_Sales_Summary\" (\"User_ID\", bp_id, ss_year, ss_month, ss_type, \"ss_Value\") values (@p0, @p1, @p2, 'JAN', 'NAV', 500), (@p0, @p1, @p2, 'FEB', 'NAV', 200)",
                     s.User.Id, alpha, DateTime.Now.Year);
            var details = s.Get("Distributor.svc/GetDistributorDetails/?DistributorID=" + alpha + "&User_Id=" + s.User.Id)["response"];
            Assert.Equal("Alpha " + s.N, (string)details["Dist_Data"]["Name"]);
            // The yearly revenue is 500 + 200 = 700, and so is the NAV sales total.
            Assert.Equal(700m, (decimal)details["ProductWiseRevenueSplit"]["YTDCurrentYear"].Single()["Revenue"]);
            Assert.Equal(700m, (decimal)details["Dist_Sale"].Single(d => (string)d["Type"] == "NAV")["Value"]);

            string pin = "P" + s.N;
            Site.Sql("insert into \"Pincode_SubTerritory\" (\"Pincode\", \"SubTerritoryCode\") values (@p0, @p1)", pin, "ST" + s.N);
            Site.Sql("insert into \"Distributor_SubTerritory\" (bp_id, \"SubTerritoryCode\") values (@p0, @p1)", beta, "ST" + s.N);
            // The pincode maps to a subterritory, and the subterritory maps to Beta.
            Assert.Equal(beta, (string)s.Get("Distributor.svc/GetDistributorListByPincode/?pincode=" + pin)["response"].Single()["Code"]);
        }

        [Fact]
        public void CalculatorSplitsTheMissingPointsByLastYearsSalesAndThisYearsRates()
        {
            var s = new Setup();
            int a = s.N * 10 + 1, b = s.N * 10 + 2, year = DateTime.Now.Year;
            Product(a, "A " + s.N, "RALTEVIO");
            Product(b, "B " + s.N, "RALTEVIO");
            // The balance is 100 points as of today. The gift costs 400 points, stored as text.
            Site.Sql("insert into \"VW_Points\" (\"RecordID\", bp_id, pts_as_on_date, pts_balance) values (@p0, @p1, current_date, 100)", s.N, s.Retailer);
            Site.Sql("insert into \"VW_Payback_Catalogue\" (\"Gift_code\", \"Gift_Category\", \"Gift_Name\", \"Gift_Points_Value\") values (@p0, 'Home', 'Mixer', '400')", "G" + s.N);
            // Last year A sold 10 units and B sold 30.
            Site.Sql("insert into \"VW_Sales_Detail\" (\"User_ID\", bp_id, sd_year, sd_month, sd_type, prod_id, \"sd_Qty\", sd_revenue) values (@p0, @p1, @p2, 'MAR', 'SALES', @p3, 10, 1), (@p0, @p1, @p2, 'APR', 'SALES', @p4, 30, 1)",
                     (int)s.User.Id, s.Retailer, year - 1, a, b);
            // Last year A earned 2 points per unit and B 1, so A made 20 and B made 30. This year
            // only A has a rate, 3.
            Site.Sql("insert into \"VW_Points_Master\" (pt_year, bp_state, sd_type, pt_type, prod_id, pts) values (@p0, 'KA', 'SALES', 'BASE', @p2, 2), (@p0, 'KA', 'SALES', 'BASE', @p3, 1), (@p1, 'KA', 'SALES', 'BASE', @p2, 3)",
                     (year - 1).ToString(), year.ToString(), a, b);

            var points = s.Get("Calculator.svc/GetQuantityCalculatorDetails/?RetailerID=" + s.Retailer)["response"];
            Assert.Equal(100m, (decimal)points["Redeemable_Points"]);
            Assert.Contains(points["ProductList"], g => (string)g["ProductCode"] == "G" + s.N && (string)g["PointValue"] == "400");

            // 300 points missing; last year A earned 20 and B 30 (40% / 60%): A needs 120 / 3, B 180 / 1 (no rate this year).
            var plan = s.Get("Calculator.svc/GetCalculatedQuantityDetails/?RetailerID=" + s.Retailer + "&ProductCode=G" + s.N)["response"];
            // 400 - 100 = 300 points are still needed, returned as a string.
            Assert.Equal(300m, decimal.Parse((string)plan["RequierdFurtherMore"]));
            var byName = plan["ProductList"].ToDictionary(p => (string)p["ProductName"]);
            Assert.Equal(40m, Math.Round((decimal)byName["A " + s.N]["volume"], 6));
            Assert.Equal(180m, Math.Round((decimal)byName["B " + s.N]["volume"], 6));
            // The volumes add to 40 + 180 = 220, so A's percentage is 40 / 220 × 100, about 18.18.
            Assert.Equal(40.0 / 220 * 100, (double)byName["A " + s.N]["Percentage"], 6);
        }
    }
}
