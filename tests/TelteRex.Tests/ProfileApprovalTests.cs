/*
 * Exercises the retailer verification and profile-approval endpoints from end to end. Each test
 * seeds rows with Site.Sql through the Retailer and Request helpers, drives the service with
 * Site.Get and Site.Post, and then checks both the JSON reply and the database or the stub's
 * files. Retailer writes a master row and links it to the user in BP_User. Request opens a change
 * request whose CR_IDKey Act later passes back to ProfileApprovalAction, and Card reads the card
 * number back by mobile. Sub-territory codes and retailer ids are built from Site.Unique, so list
 * checks such as Single and Empty count on rows the test itself created.
 */
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Retailer verification and profile approval (PAYBACK enrolment through the PAYBACK replacement).</summary>
    public class ProfileApprovalTests
    {
        /// <summary>
        /// Relative path of the approval service; Act and the list calls append the method name and
        /// a trailing slash to it.
        /// </summary>
        const string P = "ProfileApproval.svc/";

        /// <summary>A retailer of the user in sub-territory code with a full profile (gender null leaves it incomplete).</summary>
        static string Retailer(TestUser user, string code, string gender = "M", bool whatsApp = false)
        {
            // One number feeds both the id (RP plus n) and the mobile (6000000000 plus n), so for
            // n = 42 the retailer is RP42 with mobile 6000000042.
            int n = Site.Unique();
            // Two statements in one call. The first is the master row with Verification_Code 0,
            // which the first test sees listed as PENDING. The second is the BP_User row tying the
            // retailer to the user. Gender travels as @p2, so passing null leaves Ret_Gender
            // empty, and that is what makes the profile fail the mandatory-item check in the
            // new-profile test.
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"Ret_Gender\", \"Shop_Address1\", " +
                     "\"Shop_Address2\", \"State\", \"District\", \"PINCode\", \"SubTerritoryCode\", \"IsWhatsApp\", \"Verification_Code\") " +
                     "values (@p0, 'Kisan Agro', 'Hari', 'Rao', @p1, @p2, 'Old Road 1', 'Near Temple', 'KA', 'Hassan', '573201', @p3, @p4, 0); insert into \"BP_User\" values (@p0, @p5)",
                     "RP" + n, (6000000000L + n).ToString(), gender, code, whatsApp, user.Id);
            return "RP" + n;
        }

        /// <summary>An open change request (call-centre side); returns its CR_IDKey.</summary>
        static decimal Request(TestUser user, string type, string retailer, string field, string oldValue, string newValue)
        {
            // Inserts through VW_BP_Profile_Approval and reads the generated key from the
            // returning clause. It is cast to decimal, the same type the tests use when reading
            // CR_IDKey out of the list replies.
            return (decimal)Site.Sql("insert into \"VW_BP_Profile_Approval\" (\"CR_Type\", \"User_ID\", \"bp_id\", \"CR_Field_name\", \"CR_Old_Value\", \"CR_New_Value\") " +
                                     "values (@p0, @p1, @p2, @p3, @p4, @p5) returning \"CR_IDKey\"", type, user.Id, retailer, field, oldValue, newValue);
        }

        /// <summary>
        /// Posts one approval action for a change request. Date and Old_Value are always empty and
        /// IsDocumentRejected is always false, so only the type, retailer, key, field and new value
        /// vary. The whole reply comes back so callers can read either response or message.
        /// </summary>
        static JObject Act(TestUser user, string type, string retailer, decimal key, string field, string newValue = "")
        {
            return Site.Post(P + "ProfileApprovalAction/", new { Type = type, User_Id = user.Id, Retailer_Id = retailer, Date = "", Field_name = field, Old_Value = "", New_Value = newValue, CR_IDKey = key, IsDocumentRejected = false }, user);
        }

        /// <summary>
        /// Looks the card up the way a client would: it reads the retailer's mobile from the master
        /// row, then takes LCN from the single result of GetRetailerInfoByMobileNumber. Single
        /// throws if that mobile matches no retailer or several.
        /// </summary>
        static string Card(string retailer, TestUser user)
        {
            string mobile = (string)Site.Sql("select \"Primary_Mobile\" from \"Retailer_Master\" where \"Retailer_id\" = @p0", retailer);
            return (string)Site.Get("Retailer.svc/GetRetailerInfoByMobileNumber/?PrimaryMobileNumber=" + mobile, user)["response"].Single()["LCN"];
        }

        [Fact]
        public void ApprovedVerificationEnrolsTheRetailer()
        {
            var user = new TestUser();
            // whatsApp: true sets IsWhatsApp, so approval is expected to write a line naming the
            // retailer to whatsapp.log.
            string code = "ST" + Site.Unique(), retailer = Retailer(user, code, whatsApp: true);
            // Before approval, the retailer is listed for its sub-territory as PENDING, with first
            // and last name joined by a space.
            var pending = Site.Get("Retailer.svc/GetRetailerStatusForApproval/?code=" + code, user)["response"].Single();
            Assert.Equal(new[] { retailer, "Hari Rao", "PENDING" }, new[] { (string)pending["RetailerID"], (string)pending["Name"], (string)pending["VerificationStatus"] });

            // Verification_Code 1 approves here; the next test sends 2 with a reject reason.
            var approved = Site.Post("Retailer.svc/UpdateProfileVerificationDetails/", new { RetailerID = retailer, SubTerritoryCode = code, Verification_Code = 1, SalesPersonCode = "E1", RejectReason = "", CounterType = "Retail" }, user);
            Assert.True((bool)approved["response"]);
            string card = Card(retailer, user);
            Assert.NotEmpty(card);
            // Reads the stub's admin member record for the card directly, bypassing the service,
            // to show enrolment reached it with the retailer's mobile.
            var member = JObject.Parse(Site.Raw(Site.StubUrl + "_admin/payback/members/" + card));
            // Primary_Mobile is cast to text so the scalar compares as a string with the JSON
            // value.
            Assert.Equal(Site.Sql("select \"Primary_Mobile\"::text from \"Retailer_Master\" where \"Retailer_id\" = @p0", retailer), (string)member["MobileNumber"]);
            // Once approved, the retailer leaves the approval list for its sub-territory.
            Assert.Empty(Site.Get("Retailer.svc/GetRetailerStatusForApproval/?code=" + code, user)["response"]);
            Assert.Contains(File.ReadAllLines(Path.Combine(Site.StubData, "whatsapp.log")), l => l.Contains(retailer));
        }

        [Fact]
        public void RejectedVerificationStaysListedAndUnknownRetailerFails()
        {
            var user = new TestUser();
            string code = "ST" + Site.Unique(), retailer = Retailer(user, code);
            // Code 2 with a reason rejects the retailer, yet the call still answers true.
            var rejected = Site.Post("Retailer.svc/UpdateProfileVerificationDetails/", new { RetailerID = retailer, SubTerritoryCode = code, Verification_Code = 2, SalesPersonCode = "E1", RejectReason = "Shop closed", CounterType = "" }, user);
            Assert.True((bool)rejected["response"]);
            Assert.Equal("REJECTED", (string)Site.Get("Retailer.svc/GetRetailerStatusForApproval/?code=" + code, user)["response"].Single()["VerificationStatus"]);
            // A rejected retailer gets no card-points row, so the scalar query returns null.
            Assert.Null(Site.Sql("select \"RetailerID\" from \"VW_Retailer_CardPoints\" where \"RetailerID\" = @p0", retailer));

            // An id with no master row yields status false and the message Failed rather than an
            // error reply.
            var unknown = Site.Post("Retailer.svc/UpdateProfileVerificationDetails/", new { RetailerID = "NO-SUCH", SubTerritoryCode = code, Verification_Code = 1, SalesPersonCode = "E1", RejectReason = "", CounterType = "" }, user);
            Assert.Equal("Failed", (string)unknown["message"]);
            Assert.False((bool)unknown["response"]);
        }

        [Fact]
        public void NewProfileApprovalEnrolsOnceAndNeedsTheMandatoryItems()
        {
            var user = new TestUser();
            // Both retailers are in sub-territory X; the second has a null gender, so its profile
            // is incomplete.
            string retailer = Retailer(user, "X"), incomplete = Retailer(user, "X", gender: null);
            decimal key = Request(user, "NPA", retailer, "New Profile", "", ""), other = Request(user, "NPA", incomplete, "New Profile", "", "");
            var list = Site.Get(P + "GetProfileApprovalList/?User_Id=" + user.Id, user)["response"];
            // Keys are sorted before comparing because the list's order is not asserted. NPA
            // requests appear only under NewProfileApproval, which leaves CallCenterChanges empty.
            Assert.Equal(new[] { key, other }, list["NewProfileApproval"].Select(r => (decimal)r["CR_IDKey"]).OrderBy(k => k));
            Assert.Empty(list["CallCenterChanges"]);

            Assert.Equal("Data Saved Sucessfully", (string)Act(user, "NPA", retailer, key, "New Profile")["response"]);
            Assert.NotEmpty(Card(retailer, user));
            // Approving the same request a second time does not enrol again; the reply's message
            // mentions the retailer verification instead.
            Assert.Contains("issue with the Retailer verification", (string)Act(user, "NPA", retailer, key, "New Profile")["message"]);

            // The incomplete profile is refused, and its request stays open, so it is the only one
            // left in the list.
            var refused = Act(user, "NPA", incomplete, other, "New Profile");
            Assert.StartsWith("Please check retailer profile mandatory items", (string)refused["message"]);
            Assert.Equal(new[] { other }, Site.Get(P + "GetProfileApprovalList/?User_Id=" + user.Id, user)["response"]["NewProfileApproval"].Select(r => (decimal)r["CR_IDKey"]));
        }

        [Fact]
        public void CallCentreChangesAreAppliedToTheRetailer()
        {
            var user = new TestUser();
            string retailer = Retailer(user, "X");
            // The new value carries HTML tags, and the list reply returns it without them.
            decimal name = Request(user, "COR", retailer, "Firm_Name", "Kisan Agro", "<b>Kisan Agro Centre</b>");
            // SHOP ADDRESS takes a pipe-separated value whose four parts land in Shop_Address1 to
            // Shop_Address4, as the concat_ws check below shows.
            decimal shop = Request(user, "COR", retailer, "SHOP ADDRESS", "Shop Address1 :Old Road 1", "New Road 5|Opp. Bank|Ward 3|Hassan");
            var listed = Site.Get(P + "GetProfileApprovalList/?User_Id=" + user.Id, user)["response"]["CallCenterChanges"];
            Assert.Equal("Kisan Agro Centre", (string)listed.Single(r => (decimal)r["CR_IDKey"] == name)["New_Value"]);

            Assert.Equal("Data Saved Sucessfully", (string)Act(user, "COR", retailer, name, "Firm_Name", "Kisan Agro Centre")["response"]);
            Assert.Equal("Data Saved Sucessfully", (string)Act(user, "COR", retailer, shop, "SHOP ADDRESS", "New Road 5|Opp. Bank|Ward 3|Hassan")["response"]);
            // concat_ws joins the firm name and the four address columns with pipes, so one string
            // checks all five after both changes.
            Assert.Equal("Kisan Agro Centre|New Road 5|Opp. Bank|Ward 3|Hassan", (string)Site.Sql("select concat_ws('|', \"Firm_Name\", \"Shop_Address1\", \"Shop_Address2\", " +
                "\"Shop_Address3\", \"Shop_Address4\") from \"Retailer_Master\" where \"Retailer_id\" = @p0", retailer));
            // Both applied changes have left the call-centre list.
            Assert.Empty(Site.Get(P + "GetProfileApprovalList/?User_Id=" + user.Id, user)["response"]["CallCenterChanges"]);

            // EMAIL starts from an empty old value and is written to the master's Email column.
            decimal email = Request(user, "COR", retailer, "EMAIL", "", "hari@kisan.in");
            Assert.Equal("Data Saved Sucessfully", (string)Act(user, "COR", retailer, email, "EMAIL", "hari@kisan.in")["response"]);
            Assert.Equal("hari@kisan.in", (string)Site.Sql("select \"Email\"::text from \"Retailer_Master\" where \"Retailer_id\" = @p0", retailer));

            string noCard = Retailer(user, "X");
            // A card-points row with an empty card number makes the service refuse this retailer's
            // edit with the message below, and Firm_Name keeps its old value.
            Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, '', 1, null, 'ROOTS')", noCard);
            decimal refused = Request(user, "COR", noCard, "Firm_Name", "Kisan Agro", "Kisan Mart");
            Assert.Equal("Payback Card number of this retailer is not available.", (string)Act(user, "COR", noCard, refused, "Firm_Name", "Kisan Mart")["message"]);
            Assert.Equal("Kisan Agro", (string)Site.Sql("select \"Firm_Name\"::text from \"Retailer_Master\" where \"Retailer_id\" = @p0", noCard));
        }
    }
}
