// Stand-in for the PAYBACK loyalty API (the XML-over-HTTP service DataLayer.Models.PBAPIConsumption calls;
// see shared notes/external.md section 8). Routes under /payback/: EnrollMember, UpdateMemberDemographics,
// CreateEarnTransaction, ReverseEarnTransaction, GetAccountBalance. Every answer is HTTP 200 with an XML body,
// faults included. A ledger by card number (members and earns) is kept in memory and in <dataDir>/payback.json.
// Admin: POST /_admin/payback/members {"CardNumber","MobileNumber","Balance"} adds (or replaces) a member;
//   GET /_admin/payback/members/<card> answers the member as JSON.
namespace OutsideServices
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Xml.Linq;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public static partial class Program
    {
        static readonly XNamespace Earn12 = "http://soap.sforce.co.th/schemas/CreateEarnTransaction/1.2",
            Global12 = "http://soap.sforce.co.th/schemas/transaction/globaltypes/1.2",
            EarnFault = "http://www.epaylater.in/PL_Kotak_Debit_Redeem";
        static JObject ledger;

        // {"members": {card: member}, "earns": {PartnerUId: {CardNumber, Points, Reversed}}}
        static JObject Ledger
        {
            get
            {
                var path = Path.Combine(DataDir, "payback.json");
                if (ledger == null)
                    ledger = File.Exists(path) ? JObject.Parse(File.ReadAllText(path)) : new JObject { ["members"] = new JObject(), ["earns"] = new JObject() };
                return ledger;
            }
        }
        static JObject Members { get { return (JObject)Ledger["members"]; } }
        static JObject Earns { get { return (JObject)Ledger["earns"]; } }
        static void SaveLedger() { File.WriteAllText(Path.Combine(DataDir, "payback.json"), Ledger.ToString()); }
        static JObject Member(string card) { return string.IsNullOrEmpty(card) ? null : (JObject)Members[card]; }
        static string Num(decimal d) { return d.ToString(CultureInfo.InvariantCulture); }

        static XElement El(XContainer c, string name) { return c == null ? null : c.Descendants().FirstOrDefault(e => e.Name.LocalName == name); }
        static string Val(XContainer c, string name) { var e = El(c, name); return e == null ? null : e.Value; }
        static XDocument Xml(HttpListenerRequest r) { return XDocument.Parse(Body(r)); }
        static Answer Reply(XElement root) { return new Answer { Status = 200, Body = root.ToString(SaveOptions.DisableFormatting), Type = "application/xml; charset=utf-8" }; }
        static XElement Fault(string root, string faultName, string code, string message)
        {
            return new XElement(root, new XElement(faultName, new XElement("Code", code), new XElement("Message", message)));
        }

        // ---- EnrollMember: a new card (first free 16-digit number from 3000000000000001) for a mobile not yet enrolled ----
        static Answer PbEnroll(HttpListenerRequest r)
        {
            var d = Xml(r);
            var mobile = Val(El(d, "MobileNumber"), "Number");
            if (string.IsNullOrEmpty(mobile))
                return Reply(Fault("EnrollMemberResponse", "FaultMessage", "MOBILE_MISSING", "MobileNumber is mandatory"));
            if (Members.Properties().Any(p => (string)p.Value["MobileNumber"] == mobile))
                return Reply(Fault("EnrollMemberResponse", "FaultMessage", "MOBILE_ENROLLED", "Mobile number " + mobile + " is already enrolled"));
            long n = 3000000000000001;
            while (Members[n.ToString()] != null) n++;
            var card = n.ToString();
            Members[card] = new JObject
            {
                ["CardNumber"] = card, ["MobileNumber"] = mobile, ["Balance"] = 0m,
                ["FirstName"] = Val(d, "FirstName"), ["LastName"] = Val(d, "LastName"),
                ["DateOfBirth"] = Val(d, "DateOfBirth"), ["EmailAddress"] = Val(El(d, "EmailAddress"), "Address")
            };
            SaveLedger();
            return Reply(new XElement("EnrollMemberResponse", new XElement("Token", Guid.NewGuid().ToString("N")), new XElement("LoyCardNumber", card)));
        }

        // ---- UpdateMemberDemographics: stores the fields sent for the card in Principal/PrincipalValue ----
        static Answer PbUpdateDemog(HttpListenerRequest r)
        {
            var d = Xml(r);
            var member = Member(Val(El(d, "MemberAuthentication"), "PrincipalValue"));
            if (member == null)
                return Reply(Fault("UpdateMemberDemogResponse", "UpdateMemberDemogFault", "UNKNOWN_MEMBER", "No member with this card number"));
            var mobile = El(d, "MobileNumber");
            var email = El(d, "EmailAddress");
            var postal = El(d, "PostalAddress");
            if (mobile != null) member["MobileNumber"] = Val(mobile, "Number");
            if (email != null) member["EmailAddress"] = Val(email, "Address");
            if (postal != null) member["PostalAddress"] = new JObject(postal.Elements().Select(e => new JProperty(e.Name.LocalName, e.Value)));
            foreach (var name in new[] { "DateOfBirth", "CommunicationChannel" })
                if (El(d, name) != null) member[name] = Val(d, name);
            SaveLedger();
            return Reply(new XElement("UpdateMemberDemogResponse"));
        }

        // ---- CreateEarnTransaction: adds TxnPoints to the card; PartnerUId identifies the earn for a reversal ----
        static Answer PbEarn(HttpListenerRequest r)
        {
            var d = Xml(r);
            var card = Val(El(d, "MemberAuthentication"), "AuthenticationNumber");
            var uid = Val(d, "PartnerUId");
            var member = Member(card);
            decimal points;
            Func<string, string, Answer> fault = (code, message) => Reply(new XElement(Earn12 + "Response",
                new XElement(Earn12 + "PartnerUId", uid), new XElement(Earn12 + "FaultCode", code), new XElement(Earn12 + "FaultMessage", message)));
            if (member == null)
                return Reply(new XElement(EarnFault + "CreateEarnTransactionFault",
                    new XElement(EarnFault + "Code", "PBEXT_CET_0003"), new XElement(EarnFault + "Message", "Card " + card + " not found")));
            if (string.IsNullOrEmpty(Val(d, "PartnerAuthorizationKey"))) return fault("AUTH_KEY_MISSING", "PartnerAuthorizationKey is missing");
            if (string.IsNullOrEmpty(uid) || Earns[uid] != null) return fault("PARTNER_UID_INVALID", "PartnerUId is missing or already used");
            if (!decimal.TryParse(Val(d, "TxnPoints"), NumberStyles.Number, CultureInfo.InvariantCulture, out points) || points <= 0)
                return fault("POINTS_INVALID", "TxnPoints must be a positive number");
            var balance = (decimal)member["Balance"] + points;
            member["Balance"] = balance;
            Earns[uid] = new JObject { ["CardNumber"] = card, ["Points"] = points, ["Reversed"] = false };
            SaveLedger();
            return Reply(new XElement(Earn12 + "Response",
                new XElement(Earn12 + "ZillionUId", "Z" + Earns.Count.ToString("D12")),
                new XElement(Earn12 + "PartnerUId", uid),
                new XElement(Earn12 + "LoyCardNumber", card),
                new XElement(Earn12 + "AllocatedPoints", Num(points)),
                new XElement(Earn12 + "AccountBalanceDetails",
                    new XElement(Global12 + "TotalPointsAmount", Num(balance)),
                    new XElement(Global12 + "AvailablePointsAmount", Num(balance)),
                    new XElement(Global12 + "BlockedPointsAmount", "0"))));
        }

        // ---- ReverseEarnTransaction: takes back the points of the earn OldTxnId/OldPartnerUId, once ----
        static Answer PbReverse(HttpListenerRequest r)
        {
            var d = Xml(r);
            var oldUid = Val(El(d, "OldTxnId"), "OldPartnerUId");
            var earn = string.IsNullOrEmpty(oldUid) ? null : (JObject)Earns[oldUid];
            Func<string, string, Answer> fault = (code, message) => Reply(new XElement("ReverseEarnTransactionResponse",
                new XElement("FaultCode", code), new XElement("FaultMessage", message)));
            if (string.IsNullOrEmpty(Val(d, "PartnerAuthorizationKey"))) return fault("AUTH_KEY_MISSING", "PartnerAuthorizationKey is missing");
            if (earn == null) return fault("UNKNOWN_TRANSACTION", "No earn with PartnerUId " + oldUid);
            if ((bool)earn["Reversed"]) return fault("ALREADY_REVERSED", "Earn " + oldUid + " is already reversed");
            var member = Member((string)earn["CardNumber"]);
            member["Balance"] = (decimal)member["Balance"] - (decimal)earn["Points"];
            earn["Reversed"] = true;
            SaveLedger();
            return Reply(new XElement("ReverseEarnTransactionResponse",
                new XElement("PartnerUId", Val(d, "NewPartnerUId")),
                new XElement("LoyCardNumber", (string)earn["CardNumber"]),
                new XElement("ReversedPoints", Num((decimal)earn["Points"]))));
        }

        // ---- GetAccountBalance: the card's balance (none blocked) ----
        static Answer PbBalance(HttpListenerRequest r)
        {
            var card = Val(El(Xml(r), "Principal"), "PrincipalValue");
            var member = Member(card);
            if (member == null)
                return Reply(Fault("GetAccountBalanceResponse", "GetAccountBalanceFault", "UNKNOWN_MEMBER", "No member with card " + card));
            var balance = Num((decimal)member["Balance"]);
            return Reply(new XElement("GetAccountBalanceResponse",
                new XElement("AccountBalanceDetails", new XElement("TotalPointsAmount", balance), new XElement("AvailablePointsAmount", balance), new XElement("BlockedPointsAmount", "0")),
                new XElement("LoyaltyCardNumber", card)));
        }

        // ---- admin ----
        static Answer AddPaybackMember(HttpListenerRequest r)
        {
            var m = JObject.Parse(Body(r));
            var card = (string)m["CardNumber"];
            if (string.IsNullOrEmpty(card)) return Json(400, new { message = "CardNumber is required" });
            m["Balance"] = (decimal?)m["Balance"] ?? 0m;
            Members[card] = m;
            SaveLedger();
            return new Answer { Status = 200, Body = m.ToString(Formatting.None), Type = "application/json; charset=utf-8" };
        }

        static Answer GetPaybackMember(HttpListenerRequest r)
        {
            var member = Member(r.Url.AbsolutePath.Split('/').Last());
            return member == null ? Json(404, new { message = "No such member" })
                : new Answer { Status = 200, Body = member.ToString(Formatting.None), Type = "application/json; charset=utf-8" };
        }
    }
}
