/*
 * Integration tests that seed rows with Site.Sql and then call Retailer.svc endpoints as a
 * TestUser, checking the JSON each call returns. Each test builds its own retailer, program,
 * round, quiz or plan ids from Site.Unique, so rows from different tests stay apart. The tests
 * cover the 3-D and display contests (enable status, retailer lists, image upload, point scoring
 * and read-back), the quiz, farmer data with the CEP dashboard, and the CP business pie and bar
 * charts. The quiz calls also pass device credentials that must match a Clp_Cust_Header row.
 */
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>3-D and display contests, quiz, farmer data and CEP dashboard, CP business charts.</summary>
    public class ContestQuizTests
    {
        /// <summary>
        /// Path prefix for every Retailer.svc call in this class.
        /// </summary>
        const string R = "Retailer.svc/";

        /// <summary>A retailer of the user, in a contest program ('3D' or 'DISPLAY') when given.</summary>
        static string Retailer(TestUser user, int program = 0, string contest = "3D", string name = "Kisan Agro")
        {
            // The retailer id is "RF" plus a unique number. The mobile is 8000000000 plus another
            // unique number, so each call gets a different mobile.
            string id = "RF" + Site.Unique();
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"State\") values (@p0, @p1, 'Ram', 'K', @p2, 'Karnataka')",
                     id, name, (8000000000L + Site.Unique()).ToString());
            // The positional insert links the retailer to the user. The user-scoped lists below
            // find the retailer only through this row.
            Site.Sql("insert into \"BP_User\" values (@p0, @p1)", id, user.Id);
            // With program 0 no BP_Program row is written, so the retailer is in no contest. The
            // "Green Other" retailer in the search test depends on this.
            if (program != 0) Site.Sql("insert into \"BP_Program\" values (@p0, @p1, @p2)", id, program, contest);
            return id;
        }

        /// <summary>A 3-D program id: the app reads program ids as Int16; 3 is the display contest.</summary>
        static int Program() { return 100 + Site.Unique() % 30000; }

        /// <summary>
        /// Seeds one program, a round that runs from a day before now to a day after, and three
        /// questions. It then walks the flow: enable status, retailer list, upload, scored response
        /// and read-back.
        /// </summary>
        [Fact]
        public void ThreeDContestResponseIsStoredWithItsPointsAndReadBack()
        {
            var user = new TestUser();
            int program = Program(), round = Site.Unique();
            string retailer = Retailer(user, program);
            Site.Sql("insert into \"ThreeDContestProgram\" (\"ProgramId\", \"Title\", \"Image_Url\") values (@p0, '3-D', 'p.jpg')", program);
            Site.Sql("insert into \"VW_ThreeD_ContestRoundMaster\" values (@p0, 'Round 1', localtimestamp - interval '1 day', localtimestamp + interval '1 day', @p1, @p0)", round, program);
            // Weightages are stored as text: '0.5' and '10' are numeric, and 'n/a' is not, so the
            // third answer adds nothing to the points.
            Site.Sql("insert into \"VW_ThreeDContestQuestionMaster\" values (@p0, 0, 'Liquidation', 1, '0.5', @p1), (@p0 + 1, 1, 'Display', 2, '10', @p1), (@p0 + 2, 2, 'Facings', 3, 'n/a', @p1)", round, program);

            // The user has exactly one retailer in a program, so the status holds a single row
            // with Status "true" and that program's id.
            var status = (JArray)Site.Get(R + "GetSIOThreeDContestEnableStatus/?UserID=" + user.Id, user)["response"];
            Assert.Equal("true", (string)status.Single()["Status"]);
            Assert.Equal(program, (int)status[0]["ProgramId"]);
            Assert.Equal(retailer, (string)Site.Get(R + "GetRetailerDetailsThreeDContest/?UserID=" + user.Id + "&PageIndex=0&ProgramId=" + program, user)["response"].Single()["_bp_id"]);

            // Multipart upload under the form field "file". The returned stored name starts with
            // the retailer id and an underscore.
            var file = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2, 3 }), "file", "shelf.jpg" } };
            string image = (string)Site.Send(HttpMethod.Post, R + "UploadDocumentThreeDContest/?RetailerID=" + retailer, file, user)["response"];
            Assert.StartsWith(retailer + "_", image);
            // The path is relative to the test run's working directory and climbs five levels to
            // the app's upload folder.
            Assert.True(System.IO.File.Exists("../../../../../003_TelteRex/RetailerThreeDContest/" + image));
            // A plain string body has no file part. It is refused with the format message and
            // status false, not with an exception.
            var noFile = Site.Send(HttpMethod.Post, R + "UploadDocumentThreeDContest/?RetailerID=" + retailer, new StringContent("no file"), user);
            Assert.Equal("Invalid file format.", (string)noFile["message"]);
            Assert.False((bool)noFile["status"]);
            // A file with an .aspx extension gets the same refusal as a missing file.
            var page = new MultipartFormDataContent { { new ByteArrayContent(new byte[] { 1, 2, 3 }), "file", "shelf.aspx" } };
            Assert.Equal("Invalid file format.", (string)Site.Send(HttpMethod.Post, R + "UploadDocumentThreeDContest/?RetailerID=" + retailer, page, user)["message"]);

            // Liquidation (2500), Lat and Long are stored but do not enter the points; only AnsQ0
            // to AnsQ2 times their weightages do.
            var points = Site.Post(R + "InsertResponseThreeDContest/", new { RetailerID = retailer, UserID = user.Id.ToString(), ContestRound = round, AnsQ0 = 100.5m, AnsQ1 = 1, AnsQ2 = 7, image_URL = image, Lat = "12.9", Long = "77.5", Liquidation = 2500m, ProgramId = program }, user);
            Assert.Equal(60.25m, (decimal)points["response"]); // 100.5 x 0.5 + 1 x 10; a weightage that is no number counts 0

            // Single() holds because this user has just one stored response. The decimal AnsQ0
            // comes back with its fraction, 100.5.
            var stored = Site.Get(R + "GetResponseThreeDContest/?UserID=" + user.Id, user)["response"].Single();
            Assert.Equal(retailer, (string)stored["RetailerID"]);
            Assert.Equal(100.5m, (decimal)stored["AnsQ0"]);
            Assert.Equal(7, (int)stored["AnsQ2"]);
            Assert.Equal(image, (string)stored["image_URL"]);
        }

        /// <summary>
        /// Builds three retailers whose names all contain "Green": one in the 3-D program, one in
        /// display program 3 and one in no program. Lowercase "green" still finds them, and the
        /// ProgramId filter picks exactly one. A user with no retailers gets a single row with
        /// Status "false" and ProgramId 0.
        /// </summary>
        [Fact]
        public void ContestListsFollowTheProgramAndTheSearchAndStatusIsFalseWithoutRetailers()
        {
            var user = new TestUser();
            int program = Program();
            string inProgram = Retailer(user, program, name: "Green Seeds"), display = Retailer(user, 3, "DISPLAY", "Green Display");
            Retailer(user, name: "Green Other");

            var found = Site.Get(R + "GetRetailerDetailsForSearchThreeDContest/?UserID=" + user.Id + "&SearchFilter=green&PageIndex=0&ProgramId=" + program, user)["response"];
            // Both other retailers match "green" but are left out because they are not in this
            // program.
            Assert.Equal(new[] { inProgram }, found.Select(r => (string)r["_bp_id"]));
            // A search term that matches no name gives an empty list.
            Assert.Empty(Site.Get(R + "GetRetailerDetailsForSearchThreeDContest/?UserID=" + user.Id + "&SearchFilter=seedz&PageIndex=0&ProgramId=" + program, user)["response"]);
            Assert.Equal(display, (string)Site.Get(R + "GetRetailerDetailsForSearchThreeDContest/?UserID=" + user.Id + "&SearchFilter=green&PageIndex=0&ProgramId=3", user)["response"].Single()["_bp_id"]);
            Assert.Equal(display, (string)Site.Get(R + "GetRetailerDetailsThreeDContest/?UserID=" + user.Id + "&PageIndex=0&ProgramId=3", user)["response"].Single()["_bp_id"]);

            // A fresh user has no BP_User rows.
            var none = new TestUser();
            var status = Site.Get(R + "GetSIOThreeDContestEnableStatus/?UserID=" + none.Id, none)["response"].Single();
            Assert.Equal("false", (string)status["Status"]);
            Assert.Equal(0, (int)status["ProgramId"]);
        }

        /// <summary>
        /// Seeds a display contest with four dates around today and a rating scale of Good = 1 and
        /// Excellent = 3. Two partial posts then build one entry: the first gives rating and image,
        /// the second gives purchase and inventory. The read-back shows both halves together. A
        /// post without DisplayContestId is refused.
        /// </summary>
        [Fact]
        public void DisplayContestEntryIsCompletedAndReadBackWithItsRatingScale()
        {
            var user = new TestUser();
            string retailer = Retailer(user, 3, "DISPLAY");
            int contest = Site.Unique();
            Site.Sql("insert into \"DisplayContestMaster\" values (@p0, current_date - 1, current_date + 5, current_date + 6, current_date + 10)", contest);
            Site.Sql("insert into \"DisplayContestRatingMaster\" values (@p0, 'Good', 1, 'One coupon'), (@p0, 'Excellent', 3, 'Three coupons')", contest);
            // The entry is picked by this test's contest id. It already shows Inventory 0 before
            // any response is posted.
            var open = Site.Get(R + "GetRetailerDisplayContest/?RetailerId=" + retailer, user)["response"]["RetailerDisplayContest"].Single(c => (int)c["DisplayContestId"] == contest);
            Assert.Equal(0m, (decimal)open["Inventory"]);

            Assert.Equal("Display contest response saved.", (string)Site.Post(R + "InsertResponseDisplayContest/", new { RetailerID = retailer, UserID = user.Id.ToString(), Rating = "Excellent", image_URL = "d.jpg", DisplayContestId = contest }, user)["response"]);
            // This post carries no Rating or UserID. The later read still shows "Excellent" and
            // the user id, so the earlier fields survive this update.
            Site.Post(R + "InsertResponseDisplayContest/", new { RetailerID = retailer, CumulativePurchase = 15000.5m, Inventory = 320m, DisplayContestId = contest }, user);
            Assert.Equal("Invalid display contest.", (string)Site.Post(R + "InsertResponseDisplayContest/", new { RetailerID = retailer, Rating = "Good" }, user)["response"]);

            var read = Site.Get(R + "GetRetailerDisplayContest/?RetailerId=" + retailer, user)["response"];
            // The assertions here read only the first entry and expect it to be this test's
            // contest.
            var entry = read["RetailerDisplayContest"][0];
            Assert.Equal(contest, (int)entry["DisplayContestId"]);
            Assert.Equal("Excellent", (string)entry["Rating"]);
            Assert.Equal(15000.5m, (decimal)entry["CumulativePurchase"]);
            Assert.Equal(320m, (decimal)entry["Inventory"]);
            Assert.Equal(user.Id.ToString(), (string)entry["UserID"]);
            // Only the file name was posted; the read returns it with a path ending in the 3-D
            // contest upload folder.
            Assert.EndsWith("RetailerThreeDContest/d.jpg", (string)entry["ImageURl"]);
            // The rating scale is listed by value, 1 then 3.
            Assert.Equal(new[] { 1, 3 }, read["RatingSection"].Select(r => (int)r["Value"]));
        }

        /// <summary>
        /// The retailer is registered with a mobile, device "DEV" and a unique auth token. The same
        /// four values go as name/value pairs with every quiz call. Q1 expects B (10 points, score
        /// 2) and Q2 expects A (5 points, score 1).
        /// </summary>
        [Fact]
        public void QuizAnswersAreScoredAndShownByTheNextReads()
        {
            var user = new TestUser();
            string retailer = Retailer(user), mobile = (7000000000L + Site.Unique()).ToString(), token = "T" + Site.Unique();
            Site.Sql("insert into \"Clp_Cust_Header\" (\"Cust_Id\", \"MobileNo\", \"DeviceId\", \"AuthToken\") values (@p0, @p1, 'DEV', @p2)", retailer, long.Parse(mobile), token);
            string[] device = { "custId", retailer, "mobileNo", mobile, "deviceId", "DEV", "authenticationToken", token };
            int quiz = Site.Unique(), q1 = Site.Unique(), q2 = Site.Unique();
            Site.Sql("insert into \"QuizMaster\" values (@p0, 'Crop quiz', 'Know your crop', current_date + 7)", quiz);
            Site.Sql("insert into \"QuizQuestion\" (\"QuestionID\", \"QuizID\", \"QuestionText\", \"QuestionType\", \"CorrectAnswerID\", \"PBPoints\", \"Score\", \"OptA\", \"OptB\", \"NoOfOptions\") values " +
                     "(@p1, @p0, 'When to spray?', 'MCQ', 'B', 10, 2, 'Noon', 'Evening', 2), (@p2, @p0, 'Dose?', 'MCQ', 'A', 5, 1, '200 ml', '1 l', 2)", quiz, q1, q2);
            // A local function, so each call re-reads the quiz list and sees the current Attempt
            // count.
            JArray Quizzes() { return (JArray)Site.Send(HttpMethod.Get, R + "GetQuizAuthenticate/?Mobile=" + mobile, null, user, device)["response"]; }
            // Before any answers the quiz shows Attempt 0.
            Assert.Equal(0, (int)Quizzes().Single(q => (int)q["QuizId"] == quiz)["Attempt"]);

            // Both answers are B, so Q1 is right and Q2 is wrong. Only Q1's 10 points and score 2
            // count, which gives "1 of 2".
            var body = new StringContent(JToken.FromObject(new { RetailerId = retailer, Mobile = mobile, QuizAnswers = new[] { new { QuestionID = q1, Answer = "B" }, new { QuestionID = q2, Answer = "B" } } }).ToString(), System.Text.Encoding.UTF8, "application/json");
            var result = Site.Send(HttpMethod.Post, R + "InsertQuizAnswers/", body, user, device)["response"];
            Assert.Equal("1 of 2 answers are right.", (string)result["Message"]);
            Assert.Equal(10, (int)result["PBPoints"]);
            Assert.Equal(2, (int)result["Score"]);
            // PointsAvailable comes back as the string "10", not a number.
            Assert.Equal("10", (string)result["PointsAvailable"]);

            var questions = Site.Send(HttpMethod.Get, R + "GetQuizDetails/?QuizID=" + quiz + "&RetailerId=" + retailer, null, user, device)["response"];
            Assert.Equal(new[] { "B", "B" }, questions.Select(q => (string)q["Answered"]));
            // Q2 has one recorded answer, B, so 100 percent chose option B.
            Assert.Equal(100, (int)questions.Single(q => (int)q["QuestionID"] == q2)["OptPecB"]);
            // After one submission the Attempt count reads 1.
            Assert.Equal(1, (int)Quizzes().Single(q => (int)q["QuizId"] == quiz)["Attempt"]);
        }

        /// <summary>
        /// Credentials with no matching Clp_Cust_Header row are refused with the register message.
        /// Valid credentials with an empty RetailerId are refused with status false and the login
        /// message.
        /// </summary>
        [Fact]
        public void QuizRefusesUnknownDevicesAndSubmissionsWithoutRetailer()
        {
            var user = new TestUser();
            var unknown = Site.Send(HttpMethod.Get, R + "GetQuizAuthenticate/?Mobile=1", null, user, "custId", "X", "mobileNo", "1", "deviceId", "D", "authenticationToken", "no");
            Assert.Equal("Invalid user, Please register and try again", (string)unknown["message"]);

            string retailer = Retailer(user), token = "T" + Site.Unique();
            // MobileNo 1 matches the "mobileNo" value "1" sent with the call below.
            Site.Sql("insert into \"Clp_Cust_Header\" (\"Cust_Id\", \"MobileNo\", \"DeviceId\", \"AuthToken\") values (@p0, 1, 'DEV', @p1)", retailer, token);
            var body = new StringContent("{\"RetailerId\":\"\",\"Mobile\":\"1\",\"QuizAnswers\":[]}", System.Text.Encoding.UTF8, "application/json");
            var refused = Site.Send(HttpMethod.Post, R + "InsertQuizAnswers/", body, user, "custId", retailer, "mobileNo", "1", "deviceId", "DEV", "authenticationToken", token);
            Assert.False((bool)refused["status"]);
            Assert.Equal("There is some problem please login again.", (string)refused["message"]);
        }

        /// <summary>
        /// Adds two farmers and has a third, without a mobile, refused with "Failed". It then reads
        /// states and the CEP dashboard built from sales to farmer f1.
        /// </summary>
        [Fact]
        public void FarmersAddedFeedTheStatesAndTheCepDashboard()
        {
            var user = new TestUser();
            string retailer = Retailer(user), f1 = (6000000000L + Site.Unique()).ToString(), f2 = (6000000000L + Site.Unique()).ToString();
            var added = Site.Post(R + "AddUpdateFarmerDetails/", new { RetailerID = retailer, FarmerDetails = new[] { new { FarmerMobile = f1, FarmerName = "Somu", Pincode = "515001", State = "Andhra Pradesh" }, new { FarmerMobile = f2, FarmerName = "Ravi", Pincode = "403001", State = "Goa" } } }, user);
            Assert.Equal("Farmer details updated successfully.", (string)added["response"]);
            var refused = Site.Post(R + "AddUpdateFarmerDetails/", new { RetailerID = retailer, FarmerDetails = new[] { new { FarmerName = "No mobile", State = "Kerala" } } }, user);
            Assert.Equal("Failed", (string)refused["message"]);

            // The states include Karnataka, which only the retailer's own master row has. Kerala
            // is missing because that farmer was refused.
            Assert.Equal(new[] { "Andhra Pradesh", "Goa", "Karnataka" }, Site.Get(R + "GetStateNameFarmerDataCollection/?retailerId=" + retailer, user)["response"].Select(s => (string)s));

            // For f1, Maize is a sale of 5 and a return of 2, and Urea is a sale of 4.
            Site.Sql("insert into \"AcreNext_Sales\" (\"RetailerCode\", \"Product\", \"Quantity\", \"TransactionType\", \"FarmerMobile\", \"Status\") values (@p0, 'Maize', 5, 'Sale', @p1, '1'), (@p0, 'Maize', 2, 'Return', @p1, '1'), (@p0, 'Urea', 4, 'Sale', @p1, '1')", retailer, f1);
            var cep = Site.Get(R + "GetCEPDashboard/?retailerId=" + retailer, user)["response"];
            Assert.Equal(new[] { 2, 2, 1 }, cep["CEP"].Select(c => (int)c["Value"]));
            // Returns are netted against sales, so Maize shows 5 - 2 = 3. Urea at 4 is listed
            // before it.
            Assert.Equal(new[] { "Urea:4", "Maize:3" }, cep["TFP"].Select(t => (string)t["Title"] + ":" + (int)(decimal)t["Value"]));
        }

        /// <summary>
        /// The retailer id is never written to Retailer_Master; the plan rows alone drive both
        /// charts. Plan columns are read as retailer, year, group, product, target, achieved and
        /// unit.
        /// </summary>
        [Fact]
        public void CpBusinessChartsShowThePlanOfTheRetailerAndYear()
        {
            var user = new TestUser();
            string retailer = "RF" + Site.Unique(), group = "Insecticide" + Site.Unique();
            Site.Sql("insert into \"CPBusinessGroup\" values (@p0, '#FF0000')", group);
            // Targets are 30 + 30 = 60 for the test group and 40 for Herbicide, 100 in all. The
            // pie values 60 and 40 therefore match either as sums or as shares.
            Site.Sql("insert into \"CPBusinessPlan\" values (@p0, 2031, @p1, 'Bug Off', 30, 12, 'L'), (@p0, 2031, @p1, 'Mite Kill', 30, 20, 'L'), (@p0, 2031, 'Herbicide', 'Weed Out', 40, 10, 'Kg')", retailer, group);

            // The year list includes 2031, the year seeded here.
            Assert.Contains(2031, Site.Get(R + "GetYearCPDashboard/", user)["response"].Select(y => (int)y));
            var pie = Site.Get(R + "CPBussinessPieChart/?Retailer_ID=" + retailer + "&Year=2031", user)["response"];
            Assert.Equal(new[] { "Herbicide:40", group + ":60" }, pie.Select(p => (string)p["ChemicalPesticide"] + ":" + (double)p["ChemicalPercentage"]));
            // The second slice is the test group and carries its colour. Herbicide has no
            // CPBusinessGroup row.
            Assert.Equal("#FF0000", (string)pie[1]["CPColor"]);

            // The bar chart lists each product of the group, with target and achieved taken from
            // the fifth and sixth plan columns.
            var bar = Site.Get(R + "CPBussinessBarChart/?Retailer_ID=" + retailer + "&Year=2031&GroupName=" + group, user)["response"];
            Assert.Equal(new[] { "Bug Off:30:12", "Mite Kill:30:20" }, bar["cPBusinessBarChartDataEntity"].Select(b => (string)b["ProductName"] + ":" + (double)b["TargetQuantity"] + ":" + (double)b["AchievedQuantity"]));
            // A year that is not a number gives an empty list, not an error.
            Assert.Empty(Site.Get(R + "CPBussinessPieChart/?Retailer_ID=" + retailer + "&Year=20x1", user)["response"]);
        }
    }
}
