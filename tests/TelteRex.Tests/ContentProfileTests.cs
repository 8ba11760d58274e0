/*
 * Integration tests that drive the running service over HTTP through Site. Each test first seeds
 * rows straight into the database with Site.Sql, then checks the status, message and response
 * fields of the JSON each call returns. Every test builds fresh TestUser accounts and tags its
 * rows with a number from Site.Unique, so assertions pick out their own rows by name instead of
 * expecting whole lists to match. The helpers project a list to one field, call the partner SDK
 * look-up, post raw bytes, and download stored files to compare them byte for byte.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>App content, partner SDK look-up, profile and settings, dashboards, tasks and notifications.</summary>
    public class ContentProfileTests
    {
        /// <summary>
        /// Casts the given field of each element to string in list order. An object that lacks the
        /// field gives null in the array rather than throwing.
        /// </summary>
        static string[] Names(JToken list, string field) { return list.Select(x => (string)x[field]).ToArray(); }

        /// <summary>
        /// Appends the query to the AuthenticateUserSDK path and passes the credentials to
        /// Site.Send as UserName and Password name-value pairs. The refused case below swaps in a
        /// worker's own credentials for the defaults.
        /// </summary>
        static JObject Sdk(string query, string userName = "cp.user@mail.example", string password = "<CP_PASSWORD>")
        {
            return Site.Send(HttpMethod.Get, "LoginService.svc/AuthenticateUserSDK/" + query, null, null, "UserName", userName, "Password", password);
        }

        /// <summary>
        /// Sends the bytes as an application/octet-stream body, which both upload endpoints in
        /// these tests accept.
        /// </summary>
        static JObject Upload(string path, byte[] bytes, TestUser user)
        {
            var content = new ByteArrayContent(bytes);
            content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/octet-stream");
            return Site.Send(HttpMethod.Post, path, content, user);
        }

        /// <summary>
        /// Resolves url against Site.Url, where an absolute url wins, and blocks on the download.
        /// The new HttpClient sets no credentials of its own.
        /// </summary>
        static byte[] Fetch(string url) { return new HttpClient().GetByteArrayAsync(new Uri(new Uri(Site.Url), url)).Result; }

        [Fact]
        public void AppContentListsTheActiveCurrentDocuments()
        {
            var user = new TestUser();
            int n = Site.Unique();
            string state = "S" + n, tag = "doc" + n;
            // Seeds an active image and an inactive one whose url ends in 'off', so the listing
            // can be checked to include the first and leave out the second.
            Site.Sql("insert into \"VW_SplashImages\" (\"Id\", \"Name\", \"IsActive\", \"CreatedOn\", \"ImageUrl\") values (@p0, 'on', true, localtimestamp, @p1), (@p0 + 1, 'off', false, localtimestamp, @p1 || 'off')", n, "/img/" + tag);
            // Seeds six tools named tag plus a suffix. 'all' has no geography, 'old' ended two
            // days ago, 'state' is tied to the test's state code with no LOB, and 'cp', 'seed' and
            // 'veg' add a LOB. The general list should skip the expired and LOB rows, and the
            // scheme look-up should group the rest by LOB.
            Site.Sql("insert into \"VW_MarketingTools\" (\"Id\", \"DocumentName\", \"IsActive\", \"CreatedOn\", \"DocumentUrl\", \"DocumentSize\", \"EndDate\", \"GeographyType\", \"GeographyCode\", \"LOB\") values " +
                     "(@p0, @p1 || 'all', true, localtimestamp, '/d/all.pdf', '1 MB', null, null, null, null), (@p0 + 1, @p1 || 'old', true, localtimestamp, '/d/old.pdf', '1 MB', localtimestamp - interval '2 days', null, null, null), " +
                     "(@p0 + 2, @p1 || 'state', true, localtimestamp, '/d/st.pdf', '2 MB', null, 'STATE', @p2, null), (@p0 + 3, @p1 || 'cp', true, localtimestamp, '/d/cp.pdf', '3 MB', null, 'STATE', @p2, 'CP'), " +
                     "(@p0 + 4, @p1 || 'seed', true, localtimestamp, '/d/seed.pdf', '4 MB', null, 'STATE', @p2, 'SEED'), (@p0 + 5, @p1 || 'veg', true, localtimestamp, '/d/veg.pdf', '5 MB', null, 'STATE', @p2, 'VEG')", n, tag, state);
            // Uses the tag as the document Type, so GetDocumentUrl can find this row by it.
            Site.Sql("insert into \"VW_DocumentDetails\" (\"RecordID\", \"Type\", \"URL\") values (@p0, @p1, '/d/terms.pdf')", n, tag);

            // Splash entries carry their url in the 'mobile' field.
            var splash = Names(Site.Get("LoginService.svc/GetSplashImages/", user)["response"], "mobile");
            Assert.Contains("/img/" + tag, splash);
            Assert.DoesNotContain("/img/" + tag + "off", splash);

            var all = Names(Site.Get("LoginService.svc/GetMarketingTools/", user)["response"]["list"], "node_title");
            Assert.Contains(tag + "all", all);
            Assert.Contains(tag + "state", all);
            Assert.DoesNotContain(tag + "old", all);
            Assert.DoesNotContain(tag + "cp", all);

            // The state code was seeded upper case but is sent lower case here, so this look-up is
            // expected to match regardless of case.
            var stateWise = Site.Get("LoginService.svc/GetMarketingToolsStateWise/?type=state&ID=" + state.ToLower(), user)["response"]["list"];
            Assert.Equal(new[] { tag + "state" }, Names(stateWise, "node_title"));
            Assert.Equal("2 MB", (string)stateWise[0]["size"]);

            var schemes = Site.Get("LoginService.svc/GetMarketingToolsScheme/?type=STATE&ID=" + state, user)["response"];
            Assert.Equal(new[] { tag + "cp" }, Names(schemes["CPSchemes"], "node_title"));
            Assert.Equal(new[] { tag + "seed" }, Names(schemes["SEEDSchemes"], "node_title"));

            Assert.Equal("/d/terms.pdf", (string)Site.Get("Retailer.svc/GetDocumentUrl/?Type=" + tag, user)["response"]);
            // An unknown type still reports success, with an empty string rather than null as
            // response.
            var none = Site.Get("Retailer.svc/GetDocumentUrl/?Type=none" + tag, user);
            Assert.True((bool)none["status"]);
            Assert.Equal("", (string)none["response"]);
            // Called without a user, the splash listing is refused.
            Assert.False((bool)Site.Get("LoginService.svc/GetSplashImages/")["status"]);
        }

        [Fact]
        public void PartnerSdkFindsAWorkerByCodeMobileOrEmailWithHisGeographies()
        {
            var worker = new TestUser();
            // Seeds a state and a territory, both with the worker's id as GeographyHeadCode. The
            // assertion expects the state first, matching both insertion order and BatchOrder.
            Site.Sql("insert into \"Geography\" (\"GeographyCode\", \"GeographyName\", \"GeographyHeadCode\", \"GeographyType\", \"BatchOrder\") values ('KA', 'Karnataka', @p0, 'STATE', 1), (@p1, 'Mysuru', @p0, 'TR', 2)", worker.Id.ToString(), "T" + worker.Id);
            // param_type 1, 2 and 3 search by code, mobile and email. The email is upper-cased to
            // show that the email match ignores case.
            foreach (var query in new[] { "1&param_value=e" + worker.Id, "2&param_value=" + worker.Mobile, "3&param_value=" + worker.Email.ToUpper() })
            {
                var found = Sdk("?param_type=" + query)["response"];
                Assert.Equal(worker.Id, (long)found["UserId"]);
                Assert.Equal(worker.Email, (string)found["Email"]);
                Assert.Equal("MDO", (string)found["RoleCode"]);
                Assert.Equal(new[] { "KA", "T" + worker.Id }, Names(found["GeographyDetails"], "GeographyCode"));
            }

            // An unknown value and an unknown param_type both give status true with a null
            // response, so a caller must test response, not status.
            var unknown = Sdk("?param_type=1&param_value=nobody" + worker.Id);
            Assert.True((bool)unknown["status"]);
            Assert.Null(unknown["response"].ToObject<object>());
            Assert.Null(Sdk("?param_type=9&param_value=" + worker.Email)["response"].ToObject<object>());

            // The same look-up made with the worker's own credentials is refused, with status
            // false and a null response.
            var refused = Sdk("?param_type=3&param_value=" + worker.Email, worker.Email, worker.Password);
            Assert.False((bool)refused["status"]);
            Assert.Null(refused["response"].ToObject<object>());
        }

        [Fact]
        public void ProfileChangesPhotoAndSettingsAreReadBack()
        {
            var user = new TestUser();
            // This DOB uses slashes; the next test shows that an ISO date is rejected.
            var updated = Site.Post("PersonalProfile.svc/UpdatePersonalProfile/", new { User_ID = user.Id, Name = "New Name", Mobile_no = "9123456780", DOB = "05/03/1990" }, user);
            Assert.True((bool)updated["status"]);

            // Starts with the JPEG marker bytes and ends with the low byte of the user id, so
            // photos from different users differ.
            byte[] photo = { 0xFF, 0xD8, 1, 2, 3, (byte)user.Id };
            // The upload returns the stored file's url, which the profile must then report as
            // ProfilePhoto.
            string url = (string)Upload("PersonalProfile.svc/UploadPersonalProfilePic/?UserID=" + user.Id + "&Createdby=app&Modifiedby=app", photo, user)["response"];
            var profile = Site.Get("PersonalProfile.svc/GetPersonalProfileDetails/?User_Id=" + user.Id, user)["response"]["ProfileDetails"];
            Assert.Equal("New Name", (string)profile["Name"]);
            Assert.Equal("9123456780", (string)profile["Mobile_no"]);
            Assert.Equal("05/03/1990", (string)profile["DOB"]);
            Assert.Equal(url, (string)profile["ProfilePhoto"]);
            Assert.Equal(photo, Fetch(url));

            // Two settings are added for one user, and the read-back expects only the second, with
            // both of its values. So GetProfileSetting returns a single object, not a list.
            Site.Post("PersonalProfile.svc/AddProfileSetting/", new { User_Id = user.Id, Setting_Id = 1, Setting_Name = "Language", Setting_Value_1 = "en" }, user);
            Site.Post("PersonalProfile.svc/AddProfileSetting/", new { User_Id = user.Id, Setting_Id = 2, Setting_Name = "Language", Setting_Value_1 = "kn", Setting_Value_2 = "dark" }, user);
            var setting = Site.Get("PersonalProfile.svc/GetProfileSetting/?UserId=" + user.Id, user)["response"];
            Assert.Equal(2, (int)setting["Setting_Id"]);
            Assert.Equal("kn", (string)setting["Setting_Value_1"]);
            Assert.Equal("dark", (string)setting["Setting_Value_2"]);
        }

        [Fact]
        public void FileUploadReachesItsUrlAndProfileMistakesAreReported()
        {
            var user = new TestUser();
            byte[] bytes = { 7, 8, 9, (byte)user.Id };
            var stored = Upload("UploadFileService.svc/UploadFile/?id=" + user.Id + "&fileName=note.txt", bytes, user);
            // Files are stored under /ProfileImage/<id>/ with the given file name.
            Assert.EndsWith("/ProfileImage/" + user.Id + "/note.txt", (string)stored["response"]);
            Assert.Equal(bytes, Fetch((string)stored["response"]));
            // The name decodes to ../../x.txt. A name that climbs out of the user's folder must be
            // refused with a null response.
            var escaped = Upload("UploadFileService.svc/UploadFile/?id=" + user.Id + "&fileName=..%2F..%2Fx.txt", bytes, user);
            Assert.False((bool)escaped["status"]);
            Assert.Null(escaped["response"].ToObject<object>());

            // The ISO date fails the whole update, and the read that follows shows the name also
            // kept its TestUser value.
            var badDob = Site.Post("PersonalProfile.svc/UpdatePersonalProfile/", new { User_ID = user.Id, Name = "X", Mobile_no = user.Mobile, DOB = "1990-03-05" }, user);
            Assert.False((bool)badDob["status"]);
            Assert.Contains("Test User", (string)Site.Get("PersonalProfile.svc/GetPersonalProfileDetails/?User_Id=" + user.Id, user)["response"]["ProfileDetails"]["Name"]);
            // A negative id matches no user, so the response is null.
            Assert.Null(Site.Get("PersonalProfile.svc/GetPersonalProfileDetails/?User_Id=-" + user.Id, user)["response"].ToObject<object>());

            var noSettings = Site.Get("PersonalProfile.svc/GetProfileSetting/?UserId=" + user.Id, user);
            Assert.True((bool)noSettings["status"]);
            // Having no settings still gives status true and an object whose Setting_Id is 0.
            Assert.Equal(0, (int)noSettings["response"]["Setting_Id"]);
        }

        [Fact]
        public void DashboardsShowTheUsersOwnFigures()
        {
            var user = new TestUser();
            var other = new TestUser();
            int year = DateTime.Today.Year, n = Site.Unique();
            // Seeds three years of rows. The assertions read enroll from the first figure and
            // trans from the second: 8 is this year's T20 trans and 5 is last year's B80 enroll.
            // The row of 99s from two years back is never read.
            Site.Sql("insert into \"VW_ETQR_Dashboard\" values (@p0, 'T20', @p1, 10, 8, 6, 4), (@p0, 'B80', @p1 - 1, 5, 4, 3, 2), (@p0, 'T20', @p1 - 2, 99, 99, 99, 99)", user.Id, year);
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"Contributor_Type\") values (@p0 || 'a', 'Shop A', 'T20'), (@p0 || 'b', 'Shop B', 'B80')", "R" + n);
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // The user makes two visits to shop a (one done, one only planned) and one done visit
            // to b, and the other user makes one done visit to a. That gives all-weekly actual 2
            // (the other user's visit and the planned-only one are excluded), T20 daily planned 2
            // and B80 monthly actual 1.
            foreach (var visit in new[] { new { By = user, To = "a", Done = today }, new { By = user, To = "a", Done = "" }, new { By = user, To = "b", Done = today }, new { By = other, To = "a", Done = today } })
                Site.Post("Visit.svc/AddVisits/", new { Mode = "A", user_ID = visit.By.Id, RetailerID = "R" + n + visit.To, VisitPlanDt = today, VisitActualDt = visit.Done }, visit.By);
            // The assertions expect MTD and YTD under _Sales, MOM under _Growth and the single LB
            // row under _Leaderboard.
            Site.Sql("insert into \"VW_User_Dashboard\" values (@p0, 'Sales', 'MTD', 120.5, 'L'), (@p0, 'Sales', 'YTD', 900, 'L'), (@p0, 'Growth', 'MOM', 12, '%'), (@p0, 'LB', 'Rank', 3, '')", user.Id);
            Site.Sql("insert into \"VW_Product\" (prod_id, prod_name) values (@p0, @p1), (@p0 + 1, @p1)", n, "Prod" + n);
            // Two product ids share one name. This year's Sales 100 plus SALES 50 must merge into
            // one product with RC 150, despite the different ids and letter case, while NAV is 70.
            // Last year's row and the other user's row, 1000 each, are excluded.
            Site.Sql("insert into \"VW_Dist_Sales_Detail\" values (@p0, 'D1', @p1, 'JAN', 'Sales', @p2, 1, 100), (@p0, 'D1', @p1, 'FEB', 'SALES', @p2 + 1, 1, 50), (@p0, 'D1', @p1, 'JAN', 'NAV', @p2, 1, 70), " +
                     "(@p0, 'D1', @p1 - 1, 'JAN', 'SALES', @p2, 1, 1000), (@p3, 'D1', @p1, 'JAN', 'SALES', @p2, 1, 1000)", user.Id, year, n, other.Id);

            // The dashboard also clears temporary retailer documents older than RetailerDocumentTempDelete (-2 days).
            string temp = System.IO.Path.GetFullPath("../../../../../003_TelteRex/RetailerDocumentTemp/"), stale = temp + "old" + n + ".png", fresh = temp + "new" + n + ".png";
            // The folder path is resolved five levels up from the working directory, so the test
            // relies on running from a directory at that depth.
            System.IO.File.WriteAllText(stale, "x");
            System.IO.File.WriteAllText(fresh, "x");
            // Only the stale file is back-dated, and five days is past the cutoff, so the
            // dashboard call must delete it and keep the fresh one.
            System.IO.File.SetLastWriteTime(stale, DateTime.Now.AddDays(-5));
            var board = Site.Get("DashboardDetails.svc/GetDashBoardDetail/?user_id=" + user.Id, user)["response"];
            Assert.False(System.IO.File.Exists(stale));
            Assert.True(System.IO.File.Exists(fresh));
            // The fresh file is removed here because the dashboard leaves it in place.
            System.IO.File.Delete(fresh);
            Assert.Equal(year, (int)board["_ETQRList"][0]["etqrd_year"]);
            Assert.Equal(8, (int)board["_ETQRList"][0]["_ETQRbp_pareto_flag"]["_ETQRT20"]["etqrd_trans"]);
            Assert.Equal(5, (int)board["_ETQRList"][1]["_ETQRbp_pareto_flag"]["_ETQRB80"]["etqrd_enroll"]);
            Assert.Equal(2, (int)board["_visitDetails"]["_all"]["Weekly"]["Actual"]);
            Assert.Equal(2, (int)board["_visitDetails"]["_T20"]["Daily"]["Planned"]);
            Assert.Equal(1, (int)board["_visitDetails"]["_B80"]["Monthly"]["Actual"]);
            // The values are sorted before comparing, so the check does not depend on row order.
            Assert.Equal(new[] { 120.5, 900 }, board["_Sales"].Select(s => (double)s["Value"]).OrderBy(v => v).ToArray());
            Assert.Equal(12, (double)board["_Growth"][0]["Value"]);
            Assert.Single(board["_Leaderboard"]);

            // Single() also asserts that the two product ids collapsed into one entry.
            var sales = Site.Get("SalesDashboard.svc/GetSalesDashboardDetails/?User_Id=" + user.Id, user)["response"]["ProductList"].Single();
            Assert.Equal("Prod" + n, (string)sales["ProductName"]);
            Assert.Equal(150m, (decimal)sales["RC"]);
            Assert.Equal(70m, (decimal)sales["NAV"]);

            // LeaderBoardModel's try block is empty in the first commit: the answer is a bare response.
            var leader = Site.Get("LeaderBoardDetails.svc/GetLeaderBoardDetails/?User_Id=" + user.Id, user);
            Assert.Null(leader["response"].ToObject<object>());
        }

        [Fact]
        public void PendingTasksAndNotificationsAreTheUsersOwn()
        {
            var user = new TestUser();
            Site.Sql("insert into \"VW_Pending_tasks\" values (@p0, @p0, 1, 2, 3, 4, 5, 6, 7)", user.Id);
            Site.Sql("insert into \"VW_Pending_tasks_Retailer_Master\" values (@p0, @p0, 11, 12, 13, 14, 15, 16, 17)", user.Id);
            // The third notification belongs to the negated id and must not appear in the user's
            // list.
            Site.Sql("insert into \"WV_Notifications\" values (@p0, 'E', 'Visit', localtimestamp, 'Visit R1 today'), (@p0, 'E', 'Greeting', localtimestamp, 'Birthday of R2'), (-@p0, 'E', 'Visit', localtimestamp, 'not mine')", user.Id);

            // The figures map by position after the two id columns: the first is ProfileApproval
            // (1) and the seventh is Greetings (7).
            var tasks = Site.Get("PendingTaskList.svc/GetPendingTask/?User_Id=" + user.Id, user)["response"].Single();
            Assert.Equal(1, (int)tasks["ProfileApproval"]);
            Assert.Equal(7, (int)tasks["Greetings"]);
            var retailerTasks = Site.Get("PendingTaskList.svc/GetRetailerPendingTask/?User_Id=" + user.Id, user)["response"].Single();
            // UpcommingVisits is the sixth figure in the retailer row, which is 16.
            Assert.Equal(16, (int)retailerTasks["UpcommingVisits"]);

            var notes = Site.Get("Notification.svc/GetNotificationList/?User_Id=" + user.Id, user)["response"]["NotificationList"];
            Assert.Equal(new[] { "Birthday of R2", "Visit R1 today" }, Names(notes, "Message").OrderBy(m => m).ToArray());

            // A negative id gives an empty list rather than null.
            Assert.Empty(Site.Get("PendingTaskList.svc/GetPendingTask/?User_Id=-" + user.Id, user)["response"]);
            // Without credentials the notification list is refused.
            Assert.False((bool)Site.Get("Notification.svc/GetNotificationList/?User_Id=" + user.Id)["status"]);
        }
    }
}
