/*
 * Drives the retailer points-transfer and farmer-sale operations over HTTP through Site, seeding
 * master rows straight into the database and reading results back from both the responses and the
 * tables. Retailer builds a retailer whose local points sit in one ledger credit per super
 * distributor, and can register its card with the stub so the card balance can be read later
 * through Payback. Local and Payback are the two balances the transfer tests compare before and
 * after each call. The sale tests first register a device with Device and pass its header pairs on
 * every App call, because a wrong token is refused.
 */
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Redeem points (PAYBACK / Zillion transfer) and AcreNext farmer sales.</summary>
    public class PointsTests
    {
        // PartnerAuthKey "partner-secret" encrypted with the private key "pk-test" (PBE MD5/DES, as PBEncryptionDecryption reads it).
        const string PrivateKey = "pk-test", PartnerAuthKey = "75tnCmR+V1IX4R6d52FolA==";

        /// <summary>A retailer with a PAYBACK card (known to PAYBACK when paybackBalance is given) and Lanvolix points per super distributor.</summary>
        static string Retailer(string card, decimal? paybackBalance, params int[] points)
        {
            // Prefixing the shared counter keeps retailer ids distinct across tests running in
            // parallel; the mobile is 9100000000 plus the counter, a ten-digit string while the
            // counter stays small.
            string id = "RP" + Site.Unique();
            Site.Sql("insert into \"Retailer_Master\" (\"Retailer_id\", \"Firm_Name\", \"Primary_Mobile\") values (@p0, 'Points Shop', @p1)", id, (9100000000L + Site.Unique()).ToString());
            // Without a card the retailer gets no card row at all, which is the no-card case the
            // transfer operations refuse.
            if (card != null) Site.Sql("insert into \"VW_Retailer_CardPoints\" values (@p0, @p1, 1, @p1, 'ROOTS')", id, card);
            // Every call inserts the same two partner rows, so on conflict do nothing lets later
            // calls skip them instead of failing once they exist.
            Site.Sql("insert into \"PB_Partner\" values (1, 'PAYBACK', 'APP', 'EARN'), (1, 'ZILLION', 'APP', 'ZEARN') on conflict do nothing");
            foreach (int p in points)
            {
                // Each point amount gets its own super distributor carrying the same keys, so
                // Retailer(card, 10, 30, 50) leaves two credits, 30 and 50, totalling 80 local
                // points.
                string sd = "SD" + Site.Unique();
                Site.Sql("insert into \"VW_Super_Distributor\" (sd_id, \"LMID\", \"LTID\", \"PrivateKey\", \"PartnerAuthKey\") values (@p0, 'LM' || @p0, 'LT' || @p0, @p1, @p2)", sd, PrivateKey, PartnerAuthKey);
                Site.Sql("insert into \"Lanvolix_Points_Ledger\" (\"Retailer_ID\", \"SD\", \"Points\", \"Transaction_Type\") values (@p0, @p1, @p2, 'Credit')", id, sd, p);
            }
            // Only a non-null balance registers the card with the stub; null leaves the card
            // unknown there, which is how the refusal test makes a transfer fail.
            if (paybackBalance != null) Site.Stub("_admin/payback/members", new { CardNumber = card, Balance = paybackBalance });
            return id;
        }

        /// <summary>
        /// Card numbers are 7000000000000000 plus the counter, sixteen digits, so no two tests
        /// share a card in the stub.
        /// </summary>
        static string Card() { return (7000000000000000L + Site.Unique()).ToString(); }
        /// <summary>
        /// Summing the ledger gives the local balance: coalesce turns no rows into 0, and the ::int
        /// cast makes ExecuteScalar box an int so the (int) unboxing works whatever type sum
        /// produced.
        /// </summary>
        static int Local(string id) { return (int)Site.Sql("select coalesce(sum(\"Points\"), 0)::int from \"Lanvolix_Points_Ledger\" where \"Retailer_ID\" = @p0", id); }
        /// <summary>
        /// The balance is read from the stub's admin endpoint, not the back end, so the check
        /// depends only on what the back end posted to the stub.
        /// </summary>
        static decimal Payback(string card) { return (decimal)JObject.Parse(Site.Raw(Site.StubUrl + "_admin/payback/members/" + card))["Balance"]; }
        /// <summary>
        /// The op names the endpoint and Mode is always APP; callers read the status, message,
        /// response and responseCode fields of the result.
        /// </summary>
        static JObject Transfer(string op, string id, int points, TestUser user) { return Site.Post("Retailer.svc/" + op + "/", new { Retailer_id = id, Points = points, Mode = "APP" }, user); }

        [Fact]
        public void TransfersMovePointsFromTheLocalBalanceToThePaybackCard()
        {
            var user = new TestUser();
            // Card balance 10 and buckets of 30 and 50: moving 40 leaves 80 - 40 = 40 locally and
            // 10 + 40 = 50 on the card.
            string card = Card(), id = Retailer(card, 10, 30, 50);

            var sent = Transfer("TransferPointsToPayback", id, 40, user);
            // The service's message is the assertion message, so a failed transfer shows its
            // reason.
            Assert.True((bool)sent["status"], (string)sent["message"]);
            Assert.Equal(40, Local(id));
            Assert.Equal(50m, Payback(card));
            // one earn per super distributor bucket used (30 + 10), logged under one transfer reference
            Assert.Equal("2/1", Site.Sql("select count(*) || '/' || count(distinct \"ReferencID\") from \"PB_PointsTransferDetails\" where \"Retailer_ID\" = @p0 and \"Request_Type\" = 'Earn'", id));

            // The second partner transfer lands on the same stubbed card: 40 - 15 = 25 locally and
            // 50 + 15 = 65 on the card.
            Assert.True((bool)Transfer("TransferPointsToZillion", id, 15, user)["status"]);
            Assert.Equal(25, Local(id));
            Assert.Equal(65m, Payback(card));
        }

        [Fact]
        public void CardPaybackDoesNotKnowIsRefusedAndTheDeductionReverted()
        {
            var user = new TestUser();
            // A null balance keeps the card out of the stub, so the back end cannot find it
            // although the retailer has a card row and 20 points.
            string card = Card(), id = Retailer(card, null, 20);

            var refused = Transfer("TransferPointsToPayback", id, 15, user);
            Assert.False((bool)refused["status"]);
            Assert.Equal("PAYBACK Card for this retailer is not available", (string)refused["response"]);
            // The local balance is back at 20 after the refusal, so the deduction was put back.
            Assert.Equal(20, Local(id));
            // The other partner transfer is refused too, identified here by its numeric
            // responseCode rather than a message text.
            Assert.Equal(153, (int)Transfer("TransferPointsToZillion", id, 15, user)["responseCode"]);
            Assert.Equal(20, Local(id));
            // Two Revert ledger rows, one for each refused transfer, show each refusal wrote a
            // compensating entry; count(*) is bigint, hence 2L.
            Assert.Equal(2L, Site.Sql("select count(*) from \"Lanvolix_Points_Ledger\" where \"Retailer_ID\" = @p0 and \"Transaction_Type\" = 'Revert'", id));
        }

        [Fact]
        public void TransferNeedsPositivePointsEnoughBalanceAndACard()
        {
            var user = new TestUser();
            // Three retailers cover the cases: rich has a card at 0 and 10 points, empty has a
            // known card but no buckets so 0 points, and noCard has 10 points with neither a card
            // row nor a stub entry.
            string card = Card(), rich = Retailer(card, 0, 10), empty = Retailer(Card(), 0), noCard = Retailer(null, null, 10);

            // Zero points fails with its own message even though rich has enough points.
            Assert.Equal("Please enter correct PAYBACK point.", (string)Transfer("TransferPointsToPayback", rich, 0, user)["response"]);
            Assert.Equal("Retaler has insufficient Lanvolix ROOTS points.", (string)Transfer("TransferPointsToPayback", empty, 5, user)["response"]);
            Assert.Equal("Retaler has insufficient Lanvolix ROOTS points.", (string)Transfer("TransferPointsToZillion", empty, 5, user)["response"]);
            // Asking for 11 of rich's 10 points is refused, and neither the local nor the card
            // balance moves.
            var tooMany = Transfer("TransferPointsToPayback", rich, 11, user);
            Assert.False((bool)tooMany["status"]);
            Assert.Equal(10, Local(rich));
            Assert.Equal(0m, Payback(card));
            // No card row gives a message that differs from the unknown-card refusal in the other
            // test, and the 10 points stay put.
            Assert.Equal("PAYBACK Card for this retailer is not available or disabled", (string)Transfer("TransferPointsToPayback", noCard, 5, user)["response"]);
            Assert.Equal(10, Local(noCard));
        }

        // ---- AcreNext ----

        /// <summary>A retailer with an app device registered (Clp_Cust_HeaderRequst) and the headers the app sends.</summary>
        static string[] Device(string retailer)
        {
            // Device mobiles start at 9200000000, apart from the retailer mobiles, and the token
            // is tok plus the retailer id so each retailer's token differs.
            long mobile = 9200000000L + Site.Unique();
            Site.Sql("insert into \"Clp_Cust_Header\" (\"Cust_Id\", \"MobileNo\", \"DeviceId\", \"AuthToken\") values (@p0, @p1, 'dev', 'tok' || @p0)", retailer, mobile);
            // The array alternates header name and value for Send, which adds them pairwise; index
            // 7 is the token value.
            return new[] { "custId", retailer, "mobileNo", mobile.ToString(), "deviceId", "dev", "authenticationToken", "tok" + retailer };
        }

        static JObject App(string path, TestUser user, string[] device, object body = null)
        {
            // No body means GET and a body means POST with JSON, so query-string operations are
            // called without one.
            return Site.Send(body == null ? HttpMethod.Get : HttpMethod.Post, "Retailer.svc/" + path,
                body == null ? null : new StringContent(JToken.FromObject(body).ToString(), System.Text.Encoding.UTF8, "application/json"), user, device);
        }

        static object Sale(string farmer, string retailer, string product, string type, int quantity)
        {
            // Every field goes out as a string, quantity converted here; price, timestamps and
            // coordinates are fixed, so only farmer, retailer, product, type and quantity vary
            // between calls.
            return new { farmer_mobile = farmer, retailerCode = retailer, product, transactionType = type, quantity = quantity.ToString(), purchasePrice = "1200",
                transactionDataTime = "2026-06-01 10:00:00", tentative_sowing_date = "2026-06-20", latitude = "12.9", longitude = "77.6", retailer_name = "Shop", retailer_mobile = "9123456789" };
        }

        [Fact]
        public void FarmerSaleOfAnEnabledRetailerIsFoundByTheFarmersMobile()
        {
            var user = new TestUser();
            // The retailer has no card or points; the farmer mobile, 8000000000 plus the counter,
            // is new, so the sale is that farmer's first record.
            string retailer = Retailer(null, null), product = "HY" + Site.Unique(), farmer = (8000000000L + Site.Unique()).ToString();
            var device = Device(retailer);
            // Segment 7 must match the segmentID query parameter below, and the URL returned is
            // the one stored in this row.
            Site.Sql("insert into \"AcreNext_Retailer\" values (7, @p0, 'https://acrenext.example/' || @p0)", retailer);
            Site.Sql("insert into \"AcreNext_Product\" values (@p0, 'Hybrid ' || @p0)", product);

            var enabled = App("GetRetailerAcreNextEnableStatus/?segmentID=7&retailerID=" + retailer, user, device);
            Assert.True((bool)enabled["response"]["Status"]);
            Assert.Equal("https://acrenext.example/" + retailer, (string)enabled["response"]["URL"]);
            Assert.Contains(App("GetAcreNextProduct/", user, device)["response"], p => (string)p["productID"] == product && (string)p["productName"] == "Hybrid " + product);

            var sold = App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, product, "SALE", 5));
            Assert.True((bool)sold["status"]);
            Assert.Equal("1", (string)sold["response"]["status"]);
            // The sale row is found by farmer mobile plus the db_unique_Id the response returned,
            // and its TransactionId must equal the reported transactionId.
            Assert.Equal((string)sold["response"]["transactionId"], Site.Sql("select \"TransactionId\"::text from \"AcreNext_Sales\" where \"FarmerMobile\" = @p0 and \"DbUniqueId\" = @p1", farmer, (string)sold["response"]["db_unique_Id"]));

            var found = App("FetchFarmerDetailsMobileNo/?mobileNo=" + farmer, user, device);
            Assert.Equal(farmer, (string)found["response"]["basicDetails"]["farmer_mobile"]);
            // The test inserts no farmer, so the Farmer_Master row compared here is one the sale
            // wrote, and its id must match the lookup's farmerId.
            Assert.Equal((string)found["response"]["basicDetails"]["farmerId"], Site.Sql("select \"FarmerId\"::text from \"Farmer_Master\" where \"FarmerMobile\" = @p0", farmer));
        }

        [Fact]
        public void ReturnsAreCheckedAgainstTheFarmersSavedSales()
        {
            var user = new TestUser();
            string retailer = Retailer(null, null), farmer = (8000000000L + Site.Unique()).ToString();
            var device = Device(retailer);
            // One sale of 5 HYA is the baseline every return below is measured against.
            App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, "HYA", "SALE", 5));

            // Returning 6 against a sale of 5 is refused.
            Assert.Equal("Hey, please check as the return quantity can not be more than sale quantity",
                (string)App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, "HYA", "RETURN", 6))["message"]);
            // HYB was never sold to this farmer, so there is nothing to return against.
            Assert.Equal("Hey, no transaction available for selected Hybrid", (string)App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, "HYB", "RETURN", 1))["message"]);
            // A return of 3 fits within the 5 sold and is saved.
            Assert.True((bool)App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, "HYA", "RETURN", 3))["status"]);
            // A second return of 3 is refused because 3 + 3 = 6 exceeds the 5 sold, so returns
            // count together against the sale.
            Assert.Equal("Hey, please check as the return quantity can not be more than sale quantity",
                (string)App("TransactionSalesReturn/", user, device, Sale(farmer, retailer, "HYA", "RETURN", 3))["message"]);
        }

        [Fact]
        public void AcreNextNeedsTheDeviceHeadersAndAKnownRetailer()
        {
            var user = new TestUser();
            string retailer = Retailer(null, null);
            var device = Device(retailer);

            // Cloning keeps the good token in device for the calls below.
            var wrongToken = (string[])device.Clone();
            // Index 7 holds the authenticationToken value in the name/value layout Device returns.
            wrongToken[7] = "stolen";
            Assert.Equal("Invalid user, Please register and try again", (string)App("GetAcreNextProduct/", user, wrongToken)["message"]);

            // No AcreNext_Retailer row exists for this retailer, so Status is false and the
            // message explains why.
            var disabled = App("GetRetailerAcreNextEnableStatus/?segmentID=7&retailerID=" + retailer, user, device);
            Assert.False((bool)disabled["response"]["Status"]);
            Assert.Equal("AcreNext is not enabled for this retailer.", (string)disabled["message"]);
            // An unknown retailer id gives a null response; ToObject<object>() turns the JSON null
            // into a C# null for Assert.Null.
            Assert.Null(App("GetRetailerAcreNextEnableStatus/?segmentID=7&retailerID=NO" + Site.Unique(), user, device)["response"].ToObject<object>());
            // A mobile no sale has used finds no farmer, so status is false.
            Assert.False((bool)App("FetchFarmerDetailsMobileNo/?mobileNo=" + (8000000000L + Site.Unique()), user, device)["status"]);
        }
    }
}
