/*
 * Covers a retailer's uploads and identity data: profile photos, enrolment and common documents,
 * testimonials, PAN and birth date, payout UPI and WhatsApp consent, contribution tags and shop
 * location. Retailer seeds a master row linked to the user. Upload posts a single multipart file
 * part, Png by default, through Site.Send. Results are read back three ways: through service GET
 * calls, by fetching the served URL with Served, and by reading the stub's file store through
 * IagFile. Several tests also query database rows and read the stub's member record or log to
 * confirm side effects beyond the reply.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Documents and images, KYC and payout identity, tagging and location, testimonials.</summary>
    public class RetailerDocumentTests
    {
        /// <summary>
        /// Prefix of the retailer service; the profile photo and testimonial calls go to
        /// Testimonials.svc instead.
        /// </summary>
        const string R = "Retailer.svc/";
        /// <summary>
        /// The default upload body. Stored and served bytes are compared against this same array,
        /// so the tests round-trip whatever it holds.
        /// </summary>
        static readonly byte[] Png = { 0x89, 0x50, 0x4E, 0x47, 13, 10, 26, 10, 1, 2, 3, 4, 5 };

        /// <summary>A retailer of the user (master data); returns its id.</summary>
        static string Retailer(TestUser user, string mobile = null)
        {
            // An RD prefix plus a Site.Unique number keeps these ids apart from the RP ids of the
            // approval tests.
            string id = "RD" + Site.Unique();
            // Without a mobile argument, the mobile is 7000000000 plus a second Site.Unique
            // number, separate from the one in the id; for 57 that gives 7000000057. Tests that
            // need to know the mobile pass their own.
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"First_Name\", \"Last_Name\", \"Primary_Mobile\", \"State\", \"District\", \"PINCode\") " +
                     "values (@p0, 'Kisan Agro', 'Ram', 'Rao', @p1, 'KA', 'Mysore', '570001'); insert into \"BP_User\" values (@p0, @p2)",
                     id, mobile ?? (7000000000L + Site.Unique()).ToString(), user.Id);
            return id;
        }

        /// <summary>
        /// Builds a multipart body whose one part is named file and carries the given file name.
        /// Because the bytes stay the same unless passed, the name's extension is what the type
        /// checks in UploadMistakesAreRefused react to.
        /// </summary>
        static JObject Upload(string path, TestUser user, string name = "photo.png", byte[] bytes = null)
        {
            var file = new MultipartFormDataContent { { new ByteArrayContent(bytes ?? Png), "file", name } };
            return Site.Send(HttpMethod.Post, path, file, user);
        }

        /// <summary>
        /// Fetches a served URL with a fresh HttpClient that carries no user. The URLs returned by
        /// the service start with a slash, which is trimmed before joining Site.Url. .Result
        /// blocks, and the call throws if the fetch fails.
        /// </summary>
        static byte[] Served(string url) { return new HttpClient().GetByteArrayAsync(Site.Url + url.TrimStart('/')).Result; }

        /// <summary>
        /// Folder where the stub keeps files forwarded to the document store; enrolment and common
        /// documents are read back from here by their returned names.
        /// </summary>
        static string IagFile(string name) { return Path.Combine(Site.StubData, "uploads", "ROOTS_RET_EMP_WCF", "Local", "RetailerDocuments", name); }

        [Fact]
        public void ProfilePhotoIsListedAsADocumentAndServedAtItsUrl()
        {
            var user = new TestUser();
            string retailer = Retailer(user);
            // The reply's response is a site-relative URL under /ProfileImage/.
            string url = (string)Upload("Testimonials.svc/AddRetailerProfileImage/?RetailerID=" + retailer + "&Channel=APP", user)["response"];
            Assert.StartsWith("/ProfileImage/", url);

            var docs = Site.Get(R + "GetRetailerDocument/?RetailerID=" + retailer, user)["response"];
            // The photo appears among the retailer's documents with DocType RetailerProfile and
            // the same URL.
            Assert.Equal(url, (string)docs.Single(d => (string)d["DocType"] == "RetailerProfile")["URL"]);
            Assert.Equal(Png, Served(url));

            // A photo removed from the folder does not free a name that a later photo still holds.
            string other = (string)Upload("Testimonials.svc/AddRetailerProfileImage/?RetailerID=" + Retailer(user) + "&Channel=APP", user, "b.png", new byte[] { 1, 2 })["response"];
            // The path climbs from the test's working directory to the site root and appends the
            // URL, so it names the first photo's file on disk.
            File.Delete(Path.GetFullPath("../../../../../003_TelteRex" + url));
            Upload("Testimonials.svc/AddRetailerProfileImage/?RetailerID=" + Retailer(user) + "&Channel=APP", user);
            // Had the third upload taken the freed name and it matched the second photo's, this
            // would now return the Png array instead of the two bytes.
            Assert.Equal(new byte[] { 1, 2 }, Served(other));
        }

        [Fact]
        public void EnrolmentDocumentsReachTheFileStore()
        {
            var user = new TestUser();
            // No retailer exists for this mobile; enrolment documents are keyed by mobile and
            // docType alone.
            string mobile = (7000000000L + Site.Unique()).ToString();
            var uploaded = Upload(R + "UploadRetailerDocuments/?mobile=" + mobile + "&docType=2", user, "pan.png");
            Assert.Equal("Success", (string)uploaded["message"]);
            var doc = uploaded["response"];
            string name = (string)doc["FileName"];
            // The stored name begins with the mobile, the docType and underscores, for example
            // 7000000057_2_. The same name is kept as Coll_url in Retailer_Doc_Temp.
            Assert.StartsWith(mobile + "_2_", name);
            Assert.Equal(Png, File.ReadAllBytes(IagFile(name)));
            Assert.Equal(name, (string)Site.Sql("select \"Coll_url\" from \"Retailer_Doc_Temp\" where \"Mobile\" = @p0 and \"docType\" = 2", mobile));

            string common = "common" + Site.Unique() + ".png";
            // The base64 text keeps its data-URI prefix, and the service still decodes it. The
            // file is stored under the caller's own name, which comes back as response.
            var sent = Site.Post(R + "UploadRetailerCommonDocuments/", new { FileName = common, Base64File = "data:image/png;base64," + Convert.ToBase64String(Png) }, user);
            Assert.Equal(common, (string)sent["response"]);
            Assert.Equal(Png, File.ReadAllBytes(IagFile(common)));
        }

        [Fact]
        public void UploadMistakesAreRefused()
        {
            var user = new TestUser();
            string retailer = Retailer(user);
            // Same bytes as a valid photo, but the .txt name is refused as a file type.
            var notImage = Upload("Testimonials.svc/AddRetailerProfileImage/?RetailerID=" + retailer + "&Channel=APP", user, "notes.txt");
            Assert.Equal("Invalid file type", (string)notImage["message"]);
            // A testimonial with the wrong type reports status false.
            var testimonial = Upload("Testimonials.svc/AddTestimonial/?RetailerID=" + retailer + "&Channel=APP&TestimonialDetails=x", user, "notes.txt");
            Assert.False((bool)testimonial["status"]);

            // A plain-text body with no multipart file part gets the same message as a bad
            // extension.
            var noFile = Site.Send(HttpMethod.Post, R + "UploadRetailerDocuments/?mobile=7000000001&docType=2", new StringContent("plain text"), user);
            Assert.Equal("Invalid file format.", (string)noFile["message"]);
            Assert.Equal("Invalid file format.", (string)Upload(R + "UploadRetailerDocuments/?mobile=7000000001&docType=2", user, "pan.aspx")["message"]);
            // The common upload checks the extension of FileName too, here with a bare base64 body
            // that has no prefix.
            Assert.Equal("Invalid file format.", (string)Site.Post(R + "UploadRetailerCommonDocuments/", new { FileName = "x.aspx", Base64File = Convert.ToBase64String(Png) }, user)["message"]);
            // Text that is not base64 fails with status false and a message mentioning Base-64.
            var badBase64 = Site.Post(R + "UploadRetailerCommonDocuments/", new { FileName = "x.png", Base64File = "not base64!" }, user);
            Assert.False((bool)badBase64["status"]);
            Assert.Contains("Base-64", (string)badBase64["message"]);
            // None of the refused uploads left a document row for the retailer.
            Assert.Empty(Site.Get(R + "GetRetailerDocument/?RetailerID=" + retailer, user)["response"]);
        }

        [Fact]
        public void TestimonialWithAndWithoutImageIsStored()
        {
            var user = new TestUser();
            string retailer = Retailer(user);
            // The text holds %, & and =, so Uri.EscapeDataString keeps it intact in the query
            // string. It is stored as written, which the count query below matches.
            const string text = "Yield rose 18% & pests fell, a=b";
            string url = (string)Upload("Testimonials.svc/AddTestimonial/?RetailerID=" + retailer + "&Channel=APP&TestimonialDetails=" + Uri.EscapeDataString(text), user)["response"];
            Assert.StartsWith("/Testimonials/", url);
            Assert.Equal(Png, Served(url));
            // An empty body stores a text-only testimonial and answers with an empty URL.
            var textOnly = Site.Send(HttpMethod.Post, "Testimonials.svc/AddTestimonial/?RetailerID=" + retailer + "&Channel=APP&TestimonialDetails=Good", new StringContent(""), user);
            Assert.Equal("", (string)textOnly["response"]);

            var docs = Site.Get(R + "GetRetailerDocument/?RetailerID=" + retailer, user)["response"].Select(d => (string)d["DocType"] + " " + d["URL"]);
            // The image testimonial is listed first and the text-only one second, with an empty
            // URL after the space.
            Assert.Equal(new[] { "Testimonial " + url, "Testimonial " }, docs);
            // Both texts are found among the collaterals; count(*) comes back as a long, hence 2L.
            Assert.Equal(2L, Site.Sql("select count(*) from \"VW_bp_collaterals\" where \"bp_id\" = @p0 and \"Coll_details\" in (@p1, 'Good')", retailer, text));
        }

        [Fact]
        public void PanAndBirthDateUpdateIsReadBackWithThePanCopy()
        {
            var user = new TestUser();
            string retailer = Retailer(user);
            // Before any submission, the PAN status is NOTSUBMITTED.
            Assert.Equal("NOTSUBMITTED", (string)Site.Get(R + "CheckRetailerDOBValid/?retailerId=" + retailer, user)["response"]["PanStatus"]);
            // Uploads the PAN copy under the user; the returned name is then passed as coll_url.
            string copy = (string)Upload(R + "UploadDocuments/?UserID=" + user.Id, user, "pan.png")["response"];

            // The birth date goes day-month-year here, while the card-holder test sends
            // year-month-day. Firm_Type is a comma-separated string that reads back as a list.
            var update = Site.Post(R + "UpdateDOBRetailerMaster/", new { retailer_id = retailer, retailer_DoB = "15-08-1985", Pan_Number = "ABCDE1234F", Pan_Validate = 1, Firm_Type = "Proprietorship,Partnership", coll_url = copy, dobValidate = 1 }, user);
            Assert.Equal("Updated details successfully.", (string)update["response"]);

            var status = Site.Get(R + "CheckRetailerDOBValid/?retailerId=" + retailer, user);
            // With a PAN copy attached, the PAN status becomes RECEIVED and the birth date
            // SUBMITTED.
            Assert.Equal("RECEIVED", (string)status["response"]["PanStatus"]);
            Assert.Equal("SUBMITTED", (string)status["response"]["DobStatus"]);
            Assert.Equal(new[] { "Proprietorship", "Partnership" }, status["response"]["FirmType"].ToObject<string[]>());
            var pan = Site.Get(R + "MyPanCardDetails/?retailerId=" + retailer, user)["response"];
            Assert.Equal("ABCDE1234F", (string)pan["PanNumber"]);
            // The PAN document URL is the uploaded name under /RetailerDocuments/, and it serves
            // the same bytes.
            Assert.Equal("/RetailerDocuments/" + copy, (string)pan["PAN_DOC_URL"]);
            Assert.Equal(Png, Served((string)pan["PAN_DOC_URL"]));
            // The update records a RETAILER_DOB row in Retailer_Profile_Change; the card-holder
            // test checks that row's SentToPB flag.
            Assert.Equal("RETAILER_DOB", (string)Site.Sql("select \"FieldName\" from \"Retailer_Profile_Change\" where \"Retailer_id\" = @p0", retailer));

            // A single firm type comes back as a list of one.
            Site.Post(R + "UpdateDOBRetailerMaster/", new { retailer_id = retailer, retailer_DoB = "15-08-1985", Pan_Number = "ABCDE1234F", Pan_Validate = 1, Firm_Type = "Proprietorship", coll_url = copy, dobValidate = 1 }, user);
            // Both read endpoints return the single value as a one-element array.
            Assert.Equal(new[] { "Proprietorship" }, Site.Get(R + "MyPanCardDetails/?retailerId=" + retailer, user)["response"]["FirmType"].ToObject<string[]>());
            Assert.Equal(new[] { "Proprietorship" }, Site.Get(R + "CheckRetailerDOBValid/?retailerId=" + retailer, user)["response"]["FirmType"].ToObject<string[]>());
        }

        [Fact]
        public void BirthDateOfACardHolderIsSentToPayback()
        {
            var user = new TestUser();
            // The card number is 41 followed by the mobile, for example 417000000057.
            string mobile = (7000000000L + Site.Unique()).ToString(), card = "41" + mobile, retailer = Retailer(user, mobile);
            // The card-points row makes the retailer a card holder, and Site.Stub seeds the
            // matching member so the service has a record to update.
            Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, @p1, 1, @p1, 'ROOTS')", retailer, card);
            Site.Stub("_admin/payback/members", new { CardNumber = card, MobileNumber = mobile, Balance = 0 });

            // No PAN data is sent, only the birth date in year-month-day form with dobValidate 1.
            var update = Site.Post(R + "UpdateDOBRetailerMaster/", new { retailer_id = retailer, retailer_DoB = "1986-09-20", Pan_Number = "", Pan_Validate = 0, Firm_Type = "", coll_url = "", dobValidate = 1 }, user);
            Assert.True((bool)update["status"]);
            // The member record's DateOfBirth keeps the form that was sent.
            Assert.Equal("1986-09-20", (string)JObject.Parse(Site.Raw(Site.StubUrl + "_admin/payback/members/" + card))["DateOfBirth"]);
            // SentToPB reads 1 after the date has reached the stub's member record.
            Assert.Equal(1, Site.Sql("select \"SentToPB\" from \"Retailer_Profile_Change\" where \"Retailer_id\" = @p0", retailer));
        }

        [Fact]
        public void PanStatusMessagesAndUnknownRetailers()
        {
            var user = new TestUser();
            string retailer = Retailer(user);
            // Sets a rejected PAN directly in the master row; the reject reason is placed inside
            // the message sentence.
            Site.Sql("update \"Retailer_Master\" set \"PAN_Number\" = 'ABCDE1234F', \"PAN_Status\" = 'REJECTED', \"PAN_Reject_Reason\" = 'the copy is blurred' where \"Retailer_id\" = @p0", retailer);
            Assert.StartsWith("The PAN details are rejected because the copy is blurred.", (string)Site.Get(R + "CheckRetailerDOBValid/?retailerId=" + retailer, user)["message"]);
            // Switching the same row to VERIFIED changes the message to the already-validated
            // text.
            Site.Sql("update \"Retailer_Master\" set \"PAN_Status\" = 'VERIFIED' where \"Retailer_id\" = @p0", retailer);
            Assert.StartsWith("Your PAN details are already validated.", (string)Site.Get(R + "CheckRetailerDOBValid/?retailerId=" + retailer, user)["message"]);

            // An unknown retailer id gives status false on the check and a not-submitted message
            // on the PAN details.
            var unknown = Site.Get(R + "CheckRetailerDOBValid/?retailerId=NO-SUCH", user);
            Assert.False((bool)unknown["status"]);
            Assert.Equal("your details not submitted.", (string)Site.Get(R + "MyPanCardDetails/?retailerId=NO-SUCH", user)["message"]);
            var update = Site.Post(R + "UpdateDOBRetailerMaster/", new { retailer_id = "NO-SUCH", retailer_DoB = "1985-08-15", Pan_Number = "ABCDE1234F", Pan_Validate = 1, Firm_Type = "", coll_url = "", dobValidate = 1 }, user);
            // For an unknown retailer, the retry text arrives as response rather than as message.
            Assert.Equal("Your request failed, please submit again.", (string)update["response"]);
        }

        [Fact]
        public void GooglePayUpiAndWhatsAppConsentAreStoredAndChecked()
        {
            var user = new TestUser();
            // The mobile doubles as the Google Pay number, and the UPI id carries its own
            // Site.Unique suffix.
            string mobile = (7000000000L + Site.Unique()).ToString(), upi = "kisan" + Site.Unique() + "@upi";
            string retailer = Retailer(user, mobile), other = Retailer(user);
            // RequestType 2 saves payout details: IsGPay 1 with the mobile as the Google Pay
            // number, a firm UPI id and no personal one.
            var saved = Site.Post(R + "UpdateRetailerWhatsApp/", new { RetailerID = retailer, IsWhatsApp = false, mobileNo = mobile, RequestType = 2, IsGPay = 1, GooglePayNo = mobile, UPI_TYPE_firm = 1, UPI_TYPE_Personal = 0, UPI_ID_firm = upi, UPI_ID_personal = "" }, user);
            Assert.Equal("Google Pay / UPI details updated.", (string)saved["response"]);

            // Checked on behalf of another retailer, the number is reported as taken, and the
            // message names the retailer holding it. ValueType 1 checks the Google Pay number and
            // 2 checks the UPI id.
            var gpay = Site.Get(R + "CheckGooglePayUPI/?Retailer_ID=" + other + "&ValueType=1&Value=" + mobile, user)["response"];
            Assert.True((bool)gpay["IsExists"]);
            Assert.Contains(retailer, (string)gpay["Message"]);
            Assert.True((bool)Site.Get(R + "CheckGooglePayUPI/?Retailer_ID=" + other + "&ValueType=2&Value=" + upi, user)["response"]["IsExists"]);
            // Checked on behalf of its holder, the retailer's own number is not a clash.
            Assert.False((bool)Site.Get(R + "CheckGooglePayUPI/?Retailer_ID=" + retailer + "&ValueType=1&Value=" + mobile, user)["response"]["IsExists"]);

            // RequestType 1 records WhatsApp consent. The stub log line carries both the mobile
            // and the retailer id, and the master details then show IsWhatsApp true.
            var optIn = Site.Post(R + "UpdateRetailerWhatsApp/", new { RetailerID = retailer, IsWhatsApp = true, mobileNo = mobile, RequestType = 1 }, user);
            Assert.Equal("WhatsApp consent given.", (string)optIn["response"]);
            Assert.Contains(File.ReadAllLines(Path.Combine(Site.StubData, "whatsapp.log")), l => l.Contains(mobile) && l.Contains(retailer));
            Assert.True((bool)Site.Get(R + "GetRetailerMasterDetails/?RetailerID=" + retailer, user)["response"]["IsWhatsApp"]);

            // Consent for an unknown retailer fails with the message Failed.
            var unknown = Site.Post(R + "UpdateRetailerWhatsApp/", new { RetailerID = "NO-SUCH", IsWhatsApp = true, mobileNo = mobile, RequestType = 1 }, user);
            Assert.Equal("Failed", (string)unknown["message"]);
        }

        [Fact]
        public void TagAndLocationAreReadBack()
        {
            var user = new TestUser();
            // Seeds an active distributor in VW_BP_DIST and maps it to the retailer in BP_Mapping.
            string retailer = Retailer(user), dist = "DD" + Site.Unique();
            Site.Sql("insert into \"VW_BP_DIST\" (\"bp_id\", \"bp_name\", \"bp_owner_name\", \"bp_state\", \"bp_status\") values (@p0, 'Valley Traders', 'Owner', 'KA', true); " +
                     "insert into \"BP_Mapping\" values (@p1, @p0, 'T1')", dist, retailer);
            // Tags 2025 Platinum first and then 2024 Gold. The second call is accepted, but the
            // contributor list still returns one row showing the 2025 tag.
            Site.Post(R + "AddTagRetailer/", new { RetailerID = retailer, ContributionTag = "Platinum", ContributionTagYear = "2025", CreatedBy = user.Id.ToString() }, user);
            var older = Site.Post(R + "AddTagRetailer/", new { RetailerID = retailer, ContributionTag = "Gold", ContributionTagYear = "2024", CreatedBy = user.Id.ToString() }, user);
            Assert.Equal("Retailer has been Tagged.", (string)older["response"]);

            // The one row joins the retailer's tag with the mapped distributor's code and name.
            var row = Site.Get(R + "GetRetailerForContributor/?UserId=" + user.Id, user)["response"].Single();
            Assert.Equal(new[] { retailer, "Platinum", "2025", dist, "Valley Traders" },
                new[] { (string)row["RetailerId"], (string)row["ContributorType"], (string)row["Year"], (string)row["DistributorCode"], (string)row["DistributorName"] });

            var located = Site.Post(R + "RetailerLocation/", new { RetailerId = retailer, Latitude = "12.2958", Longitude = "76.6394" }, user);
            Assert.Equal("Retailer location tagged succesfully", (string)located["message"]);
            var master = Site.Get(R + "GetRetailerMasterDetails/?RetailerID=" + retailer, user)["response"];
            // Latitude and longitude read back as the strings that were sent.
            Assert.Equal("12.2958,76.6394", master["bp_lati"] + "," + master["bp_long"]);
            // Sent without a user, the location call reports status false.
            Assert.False((bool)Site.Post(R + "RetailerLocation/", new { RetailerId = retailer, Latitude = "1", Longitude = "2" })["status"]);
        }
    }
}
