/*
 * Covers listing, searching and looking up a user's retailers, together with adding, editing,
 * reading back and duplicate-checking the retailer master. Area seeds a full geography for the
 * user: a PIN code, a territory and sub-territory carrying the user's id, a distributor serving
 * it, and app field values. Enrol posts a complete master form through AddUpdateRetailerMaster,
 * and RootsId pulls the new id out of the reply text. Tests mix these newer master endpoints with
 * the older AddUpdateRetailer path. They check effects in the database, in the stub's member
 * record and in its qc.log.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>My retailers (list, search, look-up) and retailer master (add, update, get, look-ups, duplicate checks).</summary>
    public class RetailerMasterTests
    {
        /// <summary>
        /// 8000000000 plus a Site.Unique number, for example 8000000057, a range apart from the 6
        /// and 7 billion mobiles of the other test classes.
        /// </summary>
        static string Mobile() { return (8000000000L + Site.Unique()).ToString(); }

        /// <summary>A PIN code of the user's state, in a sub-territory of a territory the user heads, served by a distributor.</summary>
        static (string pin, string sub, string dist) Area(TestUser user)
        {
            // One number names everything. For n = 42 that gives PIN 100042, sub-territory ST42
            // and distributor D42; taking n modulo 800000 keeps the PIN at six digits, from 100000
            // to 899999.
            int n = Site.Unique();
            string pin = (100000 + n % 800000).ToString(), sub = "ST" + n, dist = "D" + n;
            // The district name is District followed by the sub-territory code, which
            // GetRetailerData later reports for a retailer at this PIN.
            Site.Sql("insert into \"VW_Pincode_Master\" values (@p0::bigint, 'KA', 'District ' || @p1, 'Mandal', 'Area')", pin, sub);
            // Two Geography rows: territory TR plus the code with no parent, and the sub-territory
            // whose parent is that territory, both carrying the user's id. GetTerryCodeRetailer
            // reads the TR code back.
            Site.Sql("insert into \"Geography\" values ('TR' || @p0, 'Territory ' || @p0, null, @p1, 'Head', 'TR', 1), (@p0, 'Sub ' || @p0, 'TR' || @p0, @p1, 'Head', 'ST', 2)", sub, user.Id.ToString());
            Site.Sql("insert into \"Pincode_SubTerritory\" values (@p0, @p1)", pin, sub);
            Site.Sql("insert into \"VW_BP_DIST\" (bp_id, bp_name, bp_state, bp_status) values (@p0, 'Dist ' || @p0, 'KA', true)", dist);
            Site.Sql("insert into \"Distributor_SubTerritory\" values (@p0, @p1)", dist, sub);
            // Adds HelpdeskEmailID and TollFree only where they are absent, so repeated Area calls
            // insert no duplicates; GetAppFields later reads TollFree.
            Site.Sql("insert into \"VW_RC_App_Field_Values\" select f, 'x' from unnest(array['HelpdeskEmailID', 'TollFree']) f where not exists (select 1 from \"VW_RC_App_Field_Values\" where \"Field_Name\" = f)");
            return (pin, sub, dist);
        }

        /// <summary>
        /// An empty id enrols a new retailer, and an existing id edits it. The birth date is sent
        /// month-day-year and reads back in that form. One CP volume line of 12.5 rides along.
        /// </summary>
        static JObject Enrol(TestUser user, string id, string mobile, string pin, string sub, string firm = "Shree Agro", string email = null)
        {
            return Site.Post("Retailer.svc/AddUpdateRetailerMaster/", new
            {
                retailer_id = id, firm_Name = firm, first_Name = "Ramesh", last_Name = "Patil", primary_Mobile = mobile, retailer_DoB = "03-25-1990",
                shop_Address1 = "Main Road", pinCode = pin, lOB = "CP", govt_Proof = 2, identity_Number = "PAN" + mobile, enrollmentSource = "APP",
                email, isWhatsApp = false, CPSubTerritoryCode = sub, RetailerVolume = new[] { new { VolumeType = "CP", ProductName = "Insecticide", ProductQuantity = 12.5 } }
            }, user);
        }

        /// <summary>
        /// Takes the digits after "ROOTS ID: " in the reply text. If the pattern is absent, the
        /// group is empty and an empty string comes back.
        /// </summary>
        static string RootsId(JObject enrolled) { return Regex.Match((string)enrolled["response"], @"ROOTS ID: (\d+)").Groups[1].Value; }

        [Fact]
        public void ARetailerAddedByAUserIsListedSearchedAndFoundByMobile()
        {
            var user = new TestUser();
            string mobile = Mobile(), firm = "KisanSeva" + Site.Unique();
            // The legacy add returns the new id as response.
            var added = Site.Post("Retailer.svc/AddUpdateRetailer/", new { Firm_Name = firm, First_Name = "Suresh", Last_Name = "K", Primary_Mobile = mobile, State = "KA", PINCode = "560001", CreatedBy = user.Id.ToString(), RecordStatus = true, OwnerShipType = "Partnership" }, user);
            string id = (string)added["response"];
            // Adds a profile-image collateral so the list's ImageURl has a known value.
            Site.Sql("insert into \"VW_bp_collaterals\" (bp_id, coll_type, coll_url) values (@p0, 'RetailerProfile', '/ProfileImage/' || @p0 || '.jpg')", id);

            // Page 0 holds the user's only retailer, with the owner name as first and last name
            // joined; page 1 is empty.
            var page = Site.Get("Retailer.svc/GetRetailerDetails/?UserID=" + user.Id + "&PageIndex=0", user)["response"].Single();
            Assert.Equal(new[] { id, firm, "Suresh K", "/ProfileImage/" + id + ".jpg" }, new[] { (string)page["_bp_id"], (string)page["_bp_name"], (string)page["_bp_owner_name"], (string)page["ImageURl"] });
            Assert.Empty(Site.Get("Retailer.svc/GetRetailerDetails/?UserID=" + user.Id + "&PageIndex=1", user)["response"]);
            // The search term drops the first character and is lowercased, so for KisanSeva42 the
            // filter isanseva42 still finds it. Matching is by substring and ignores case.
            Assert.Equal(id, (string)Site.Get("Retailer.svc/GetRetailerDetailsForSearch/?UserID=" + user.Id + "&SearchFilter=" + firm.Substring(1).ToLower() + "&PageIndex=0", user)["response"].Single()["_bp_id"]);
            Assert.Empty(Site.Get("Retailer.svc/GetRetailerDetailsForSearch/?UserID=" + user.Id + "&SearchFilter=nomatch&PageIndex=0", user)["response"]);
            var specific = Site.Get("Retailer.svc/GetRetailerSpecificDetails/?UserId=" + user.Id, user)["response"].Single();
            Assert.Equal(new[] { id, "Partnership" }, new[] { (string)specific["Retailer_id"], (string)specific["OwnerShipType"] });
            Assert.Equal(id, (string)Site.Get("Retailer.svc/RetailerAuthentication/?MobileNo=" + mobile, user)["response"]["RetailerID"]);
            Assert.Equal(id, (string)Site.Get("Retailer.svc/GetRetailerInfoByMobileNumber/?PrimaryMobileNumber=" + mobile, user)["response"].Single()["RootsID"]);
            // GetRootID with today as both the from and to date lists ids created today, using the
            // local clock's date.
            string today = DateTime.Now.ToString("yyyy-MM-dd");
            Assert.Contains(id, Site.Get("Retailer.svc/GetRootID/?fromDate=" + today + "&toDate=" + today, user)["response"].Select(r => (string)r["RootsID"]));
        }

        [Fact]
        public void AnEnrolmentIsReadBackAndAnEditChangesItHereAtPaybackAndAtQc()
        {
            var user = new TestUser();
            var area = Area(user);
            // The card is 7000000000000000 plus a Site.Unique number, sixteen digits long.
            string mobile = Mobile(), newMobile = Mobile(), card = (7000000000000000L + Site.Unique()).ToString();
            string id = RootsId(Enrol(user, "", mobile, area.pin, area.sub));

            var master = Site.Get("Retailer.svc/GetRetailerMasterDetails/?RetailerID=" + id, user)["response"];
            // Reads five master fields by name in one projection; the sub-territory comes back as
            // its name, Sub followed by the code.
            Assert.Equal(new[] { "Shree Agro", mobile, area.pin, "Sub " + area.sub, "03-25-1990" }, new[] { "firm_Name", "primary_Mobile", "pinCode", "CPSubTerritoryName", "retailer_DoB" }.Select(k => (string)master[k]));
            Assert.Equal(12.5m, (decimal)master["RetailerVolume"].Single()["ProductQuantity"]);

            // The card-points row and the stubbed member give the edit a card holder to propagate
            // to.
            Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, @p1, 1, @p1, 'ROOTS')", id, card);
            Site.Stub("_admin/payback/members", new { CardNumber = card, MobileNumber = mobile, Balance = 0 });
            // Edits the same id with a new mobile, firm and email.
            var edited = Enrol(user, id, newMobile, area.pin, area.sub, "Shree Agro Centre", "shop@example.com");
            Assert.Contains("updated", (string)edited["response"]);

            var data = Site.Get("Retailer.svc/GetRetailerData/?RetailerID=" + id, user)["response"];
            Assert.Equal(new[] { "Shree Agro Centre", newMobile, "District " + area.sub }, new[] { (string)data["Firm_Name"], (string)data["Primary_Mobile"], (string)data["District"] });
            // The stub's member record now carries the new mobile and the email.
            var member = JObject.Parse(Site.Raw(Site.StubUrl + "_admin/payback/members/" + card));
            Assert.Equal(new[] { newMobile, "shop@example.com" }, new[] { (string)member["MobileNumber"], (string)member["EmailAddress"] });
            // The edit also reaches qc.log as JSON with the retailer id.
            Assert.Contains("\"retailerId\":\"" + id + "\"", File.ReadAllText(Path.Combine(Site.StubData, "qc.log")));
        }

        [Fact]
        public void DuplicateChecksFindTheMobileAndDocumentsOfAnyRetailer()
        {
            var user = new TestUser();
            var area = Area(user);
            string mobile = Mobile(), other = Mobile();
            string id = RootsId(Enrol(user, "", mobile, area.pin, area.sub));

            // The same mobile reads as existing, and an unused one as not existing.
            Assert.Equal("Mobile Number already exist.", (string)Site.Get("Retailer.svc/IsRetailerMobileExist/?MobileNo=" + mobile, user)["response"]);
            Assert.Equal("Mobile No does not exist.", (string)Site.Get("Retailer.svc/IsRetailerMobileExist/?MobileNo=" + other, user)["response"]);
            // A known mobile returns Status true with its id; a new mobile answers IsNewRetailer
            // YES.
            var known = Site.Get("Retailer.svc/CheckRetailerMasterMobileExists/?mobile=" + mobile, user)["response"];
            Assert.True((bool)known["Status"]);
            Assert.Equal(id, (string)known["RootsID"]);
            Assert.Equal("YES", (string)Site.Get("Retailer.svc/CheckRetailerMasterMobileExists/?mobile=" + other, user)["response"]["IsNewRetailer"]);

            // A second enrolment with the same mobile is refused, and the message names the
            // existing id.
            var again = Enrol(user, "", mobile, area.pin, area.sub);
            Assert.False((bool)again["status"]);
            Assert.Contains("already registered with ROOTS ID " + id, (string)again["message"]);
            // The legacy add path refuses the same mobile as well.
            var legacy = Site.Post("Retailer.svc/AddUpdateRetailer/", new { Firm_Name = "Copy", Primary_Mobile = mobile, RecordStatus = true }, user);
            Assert.Contains("Mobile number " + mobile + " already exists", (string)legacy["message"]);

            // Enrolled as PAN plus the mobile and checked as pan plus the mobile, fieldType 2
            // still finds it, so that check ignores case. fieldType 3 with the same value finds
            // nothing.
            var pan = Site.Get("Retailer.svc/CheckRetailerDocumentUnique/?fieldType=2&fieldValue=pan" + mobile, user)["response"];
            Assert.True((bool)pan["Status"]);
            Assert.False((bool)Site.Get("Retailer.svc/CheckRetailerDocumentUnique/?fieldType=3&fieldValue=pan" + mobile, user)["response"]["Status"]);
            Assert.Equal(id, (string)Site.Get("Retailer.svc/CheckPANCardNo/?PANCardNo=PAN" + mobile, user)["response"]["Details"].Single()["RetailerId"]);
            // For an unknown PAN, Details is JSON null.
            Assert.Null(Site.Get("Retailer.svc/CheckPANCardNo/?PANCardNo=PAN" + other, user)["response"]["Details"].ToObject<object>());
        }

        [Fact]
        public void RetailAuditEnrolmentThenDistributorChangeAndCancellation()
        {
            var user = new TestUser();
            var area = Area(user);
            string mobile = Mobile();
            Func<string, string, JObject> audit = (m, pin) => Site.Post("Retailer.svc/RetailAuditRetailerEnrollment/", new { Firm_Name = "Audit Agro", Primary_Mobile = m, PINCode = pin, EnrollmentSource = "AUDIT", EnrolledBy = user.Id.ToString() }, user);
            // 1234567890 is refused as an invalid mobile. 999999 is outside the 100000 to 899999
            // range that Area seeds, so it is refused as a PIN.
            Assert.Equal("Invalid Mobile No.", (string)audit("1234567890", area.pin)["message"]);
            Assert.Contains("PIN", (string)audit(mobile, "999999")["message"]);
            string id = (string)audit(mobile, area.pin)["response"];
            // A repeat with the same mobile returns the existing id plus a message instead of
            // creating another retailer.
            var twice = audit(mobile, area.pin);
            Assert.Equal(new[] { id, "Retailer is already enrolled with this mobile number." }, new[] { (string)twice["response"], (string)twice["message"] });

            // DistType 2 sets preferred_Distributor2. NO plus the seeded code is not a distributor
            // of the sub-territory and is refused.
            Func<string, JObject> change = dist => Site.Post("Retailer.svc/PreferredDistributorChangeRequest/", new { RetailerId = id, DistCode = dist, DistType = 2 }, user);
            Assert.False((bool)change("NO" + area.dist)["status"]);
            Assert.True((bool)change(area.dist)["status"]);
            var master = Site.Get("Retailer.svc/GetRetailerMasterDetails/?RetailerID=" + id, user)["response"];
            // The audit form sent no State, yet KA comes back, the state of the PIN master row.
            Assert.Equal(new[] { area.dist, "KA" }, new[] { (string)master["preferred_Distributor2"], (string)Site.Get("Retailer.svc/GetRetailerData/?RetailerID=" + id, user)["response"]["State"] });

            // The first cancel answers that the request is cancelled, and the second finds nothing
            // pending. The mobile check then reports the retailer as deleted.
            Assert.Contains("is cancelled", (string)Site.Post("Retailer.svc/CancleRetailerMasterRequest/?RetailerID=" + id, "{}", user)["response"]);
            Assert.Contains("No pending", (string)Site.Post("Retailer.svc/CancleRetailerMasterRequest/?RetailerID=" + id, "{}", user)["response"]);
            Assert.True((bool)Site.Get("Retailer.svc/CheckRetailerMasterMobileExists/?mobile=" + mobile, user)["response"]["IsRetailerDeleted"]);
        }

        [Fact]
        public void LegacyEditsSaveUnlessAPaybackRetailerHasNoCardNumber()
        {
            var user = new TestUser();
            string mobile = Mobile();
            string id = (string)Site.Post("Retailer.svc/AddUpdateRetailer/", new { Firm_Name = "Old Firm", First_Name = "A", Primary_Mobile = mobile, PINCode = "560001", RecordStatus = true }, user)["response"];
            // Passing Retailer_id makes AddUpdateRetailer an edit that returns the same id.
            var edit = new { Retailer_id = id, Firm_Name = "New Firm", First_Name = "A", Primary_Mobile = mobile, PINCode = "560002", RecordStatus = true };
            Assert.Equal(id, (string)Site.Post("Retailer.svc/AddUpdateRetailer/", edit, user)["response"]);
            // UpdateRetailer then changes the last name, and the read-back shows both edits.
            Assert.Equal(id, (string)Site.Post("Retailer.svc/UpdateRetailer/", new { Retailer_id = id, First_Name = "A", Last_Name = "Kumar", Primary_Mobile = mobile, PINCode = "560002" }, user)["response"]);
            var data = Site.Get("Retailer.svc/GetRetailerData/?RetailerID=" + id, user)["response"];
            Assert.Equal(new[] { "New Firm", "Kumar", "560002" }, new[] { (string)data["Firm_Name"], (string)data["Last_Name"], (string)data["PINCode"] });

            // An empty card number in card points blocks the next edit, and the PIN stays at
            // 560002.
            Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, '', 1, null, 'ROOTS')", id);
            var refused = Site.Post("Retailer.svc/AddUpdateRetailer/", new { Retailer_id = id, Firm_Name = "New Firm", First_Name = "A", Primary_Mobile = mobile, PINCode = "560003", RecordStatus = true }, user);
            Assert.Equal("Payback Card number of this retailer is not available.", (string)refused["message"]);
            Assert.Equal("560002", (string)Site.Get("Retailer.svc/GetRetailerData/?RetailerID=" + id, user)["response"]["PINCode"]);
            // Once a card number is filled in, 7777 followed by the id, the same edit saves.
            Site.Sql("update \"VW_Retailer_CardPoints\" set \"CardNo\" = '7777' || @p0 where \"RetailerID\" = @p0", id);
            Assert.Equal(id, (string)Site.Post("Retailer.svc/AddUpdateRetailer/", new { Retailer_id = id, Firm_Name = "New Firm", First_Name = "A", Primary_Mobile = mobile, PINCode = "560003", RecordStatus = true }, user)["response"]);
            Assert.Equal("560003", (string)Site.Get("Retailer.svc/GetRetailerData/?RetailerID=" + id, user)["response"]["PINCode"]);
        }

        [Fact]
        public void FormLookUpsAnswerFromTheUsersAreaAndTheMasters()
        {
            var user = new TestUser();
            var area = Area(user);
            int n = Site.Unique();
            // veGetPinCode links the PIN to the user for GetPinCode.
            Site.Sql("insert into \"veGetPinCode\" values (@p0::bigint, @p1::int)", area.pin, (int)user.Id);
            Site.Sql("insert into \"Competitor_Company\" (\"Competitor\") values ('Rival ' || @p0)", n.ToString());
            // The proof id is n modulo 30000 plus 100, for example 142 for n = 42, at most 30099,
            // which fits a smallint.
            Site.Sql("insert into \"Govt_Proof_Master\" values (@p0::smallint, 'Proof ' || @p0) on conflict do nothing", (n % 30000 + 100).ToString());

            Assert.Equal("Area", (string)Site.Get("Retailer.svc/GetPincodeData/?pincode=" + area.pin + "&User_ID=" + user.Id, user)["response"]["Area"]);
            Assert.Equal("true", (string)Site.Get("Retailer.svc/CheckPincodeExists/?pincode=" + area.pin, user)["response"]);
            // 99 has no PIN master row, so the check answers with the not-available message.
            Assert.StartsWith("Entered PIN code is not available", (string)Site.Get("Retailer.svc/CheckPincodeExists/?pincode=99", user)["message"]);
            // The PIN resolves to its sub-territory, and the sub-territory to the one distributor
            // Area mapped to it.
            Assert.Equal("Sub " + area.sub, (string)Site.Get("Retailer.svc/GetSubTerritoryByPincode/?PinCode=" + area.pin, user)["response"].Single()["SubTerritoryName"]);
            Assert.Equal(area.dist, (string)Site.Get("Retailer.svc/GetDistributorListBySubTerritoryCode/?SubTerritoryCode=" + area.sub, user)["response"].Single()["Code"]);
            Assert.Equal("TR" + area.sub, (string)Site.Get("Retailer.svc/GetTerryCodeRetailer/?LoginID=" + user.Id, user)["response"].Single()["Value"]);
            Assert.Contains(area.pin, Site.Get("Retailer.svc/GetPinCodeByRetailer/?LoginID=" + user.Id, user)["response"].Select(p => (string)p["Pinode"]));
            Assert.Equal(area.pin, (string)Site.Get("Retailer.svc/GetPinCode/?UserId=" + user.Id, user)["response"].Single()["PinCode"]);
            Assert.Contains("Rival " + n, Site.Get("Retailer.svc/GetDropDownList/", user)["response"]["CompanyList"].Select(c => (string)c["Value"]));
            Assert.Contains("Proof " + (n % 30000 + 100), Site.Get("Retailer.svc/GetGovernmentProof/", user)["response"].Select(c => (string)c["Name"]));
            // TollFree is not empty because Area seeds it with x when it is missing.
            Assert.NotEmpty((string)Site.Get("Retailer.svc/GetAppFields/", user)["response"]["TollFree"]);
        }

        [Fact]
        public void PioneerLookUpAnswersFromTheRetailersItHolds()
        {
            var user = new TestUser();
            // The PIN follows the same 100000 plus n modulo 800000 rule as Area.
            string mobile = Mobile(), pin = (100000 + Site.Unique() % 800000).ToString();
            // The stub holds one retailer. Type M searches by office mobile and type P by office
            // PIN, with the value always passed in MobileNo.
            Site.Stub("_admin/pioneer/retailers", new { CustId = "PX" + mobile, FirmName = "Pioneer Agro", OffMobile = mobile, OffPincode = pin });
            Assert.Equal("Pioneer Agro", (string)Site.Get("Retailer.svc/GetRetailerDetailsForPioneer/?type=M&MobileNo=" + mobile, user)["response"]["data"].Single()["FirmName"]);
            Assert.Equal("PX" + mobile, (string)Site.Get("Retailer.svc/GetRetailerDetailsForPioneer/?type=P&MobileNo=" + pin, user)["response"]["data"].Single()["CustId"]);
            // An unknown mobile gives a null response.
            Assert.Null(Site.Get("Retailer.svc/GetRetailerDetailsForPioneer/?type=M&MobileNo=" + Mobile(), user)["response"].ToObject<object>());
        }
    }
}
