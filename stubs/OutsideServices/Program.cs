// Stand-in for the outside services the back end calls (see shared notes/external.md), all on 127.0.0.1:
//   /iag/api/AzureKeyVault/keyvalue        IAG key-vault gateway (HttpClientHelper.GetKeyVaultValue)
//   /iag/api/File/upload                   IAG file upload (HttpClientHelper.UploadFileAsync)
//   /roots/API/API.asmx/Push_SMS           ROOTS SMS gateway (LoginModel.ForgotPassword, GreetingModel.SendGreeting)
//   /whatsapp/insertWhatsAppOptin|updateWhatsAppOptout   WhatsApp opt-in API (RetailerModel.WhatsAppOPT)
//   /pioneer/api/farmerTransaction|getFarmerDetails       Pioneer/AcreNext farmer API (RetailerModel)
//   /pioneer/retailer/mobile|pincode       Pioneer retailer look-up (AddRetailerModel.GetRetailerDetails)
//   /qc/Authenticate, /qc/QC/UpdateCustomerDetailsAtQC    QC API (AddRetailerModel.ProfileUpdateToQC)
//   SMTP on its own port                   a mail server (SmtpSink.cs)
//   /payback/EnrollMember|UpdateMemberDemographics|CreateEarnTransaction|ReverseEarnTransaction|GetAccountBalance
//                                          PAYBACK loyalty API (PBAPIConsumption; Payback.cs)
// A new service is one more entry in Routes; a route ending in "/*" takes any last path segment.
// Admin (PAYBACK admin routes: Payback.cs): POST /_admin/pioneer/retailers with one RetailerDetailsForPioneer JSON object or an array of them
//   adds (or replaces, by CustId) the retailers the Pioneer look-up answers from.
// Usage: mono OutsideServices.exe <httpPort> <smtpPort> <secretsFile> <dataDir>
// secretsFile: {"secrets": {name: value, ...}, "checks": {...}}. A string value is answered as is, any other
//   JSON value as its JSON text. "checks" holds what callers must send: x-api-key, uploadHeader, uploadKey,
//   authKey, ClientId, AuthPwd, API_UID, API_PWD, QCClientName, QCKey, WhatsAppAuth ("Name: value").
// dataDir receives: uploads/<folderName>/<file>, sms.log, whatsapp.log, farmer.log, qc.log (one JSON object
//   a line each), mail/*.eml.
namespace OutsideServices
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Net;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;

    public class Answer
    {
        public int Status;
        public string Body;
        public string Type;
    }

    public static partial class Program
    {
        static readonly object Gate = new object();
        static JObject Secrets, Checks;
        static string DataDir;
        static readonly Dictionary<string, Func<HttpListenerRequest, Answer>> Routes =
            new Dictionary<string, Func<HttpListenerRequest, Answer>>(StringComparer.OrdinalIgnoreCase)
        {
            { "POST /iag/api/AzureKeyVault/keyvalue", KeyValue },
            { "POST /iag/api/File/upload", Upload },
            { "GET /roots/API/API.asmx/Push_SMS", PushSms },
            { "POST /whatsapp/insertWhatsAppOptin", r => WhatsApp(r, true) },
            { "POST /whatsapp/updateWhatsAppOptout", r => WhatsApp(r, false) },
            { "POST /pioneer/api/farmerTransaction", FarmerTransaction },
            { "GET /pioneer/api/getFarmerDetails", FarmerDetails },
            { "POST /pioneer/retailer/mobile", r => PioneerRetailers(r, "MobileNo", "OffMobile") },
            { "POST /pioneer/retailer/pincode", r => PioneerRetailers(r, "PincodeNo", "OffPincode") },
            { "POST /_admin/pioneer/retailers", AddPioneerRetailers },
            { "POST /qc/Authenticate", QcAuthenticate },
            { "POST /qc/QC/UpdateCustomerDetailsAtQC", QcUpdate },
            { "POST /payback/EnrollMember", PbEnroll },
            { "POST /payback/UpdateMemberDemographics", PbUpdateDemog },
            { "POST /payback/CreateEarnTransaction", PbEarn },
            { "POST /payback/ReverseEarnTransaction", PbReverse },
            { "POST /payback/GetAccountBalance", PbBalance },
            { "POST /_admin/payback/members", AddPaybackMember },
            { "GET /_admin/payback/members/*", GetPaybackMember },
        };

        public static void Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: OutsideServices.exe <httpPort> <smtpPort> <secretsFile> <dataDir>");
                Environment.Exit(2);
            }
            var file = JObject.Parse(File.ReadAllText(args[2]));
            Secrets = (JObject)file["secrets"] ?? new JObject();
            Checks = (JObject)file["checks"] ?? new JObject();
            DataDir = Directory.CreateDirectory(args[3]).FullName;
            new Thread(() => SmtpSink.Run(int.Parse(args[1]), Path.Combine(DataDir, "mail"))) { IsBackground = true }.Start();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
            listener.Prefixes.Add("http://localhost:" + args[0] + "/");
            listener.Start();
            Console.WriteLine("OutsideServices: http 127.0.0.1:" + args[0] + ", smtp 127.0.0.1:" + args[1] + ", data " + DataDir);
            while (true)
            {
                var ctx = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(ctx));
            }
        }

        static void Serve(HttpListenerContext ctx)
        {
            Answer a;
            Func<HttpListenerRequest, Answer> handler;
            try
            {
                var path = ctx.Request.Url.AbsolutePath;
                if (!Routes.TryGetValue(ctx.Request.HttpMethod + " " + path, out handler)
                    && !Routes.TryGetValue(ctx.Request.HttpMethod + " " + path.Substring(0, path.LastIndexOf('/') + 1) + "*", out handler))
                    a = Json(404, new { message = "No route " + ctx.Request.HttpMethod + " " + ctx.Request.Url.AbsolutePath });
                else
                    lock (Gate) a = handler(ctx.Request);
            }
            catch (Exception ex)
            {
                a = Json(400, new { message = ex.Message });
            }
            Console.WriteLine(ctx.Request.HttpMethod + " " + ctx.Request.Url.PathAndQuery + " -> " + a.Status);
            var bytes = Encoding.UTF8.GetBytes(a.Body ?? "");
            ctx.Response.StatusCode = a.Status;
            ctx.Response.ContentType = a.Type;
            ctx.Response.ContentLength64 = bytes.Length;
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        // ---- helpers ----
        static Answer Json(int status, object o) { return new Answer { Status = status, Body = JsonConvert.SerializeObject(o), Type = "application/json; charset=utf-8" }; }
        static Answer Text(int status, string s) { return new Answer { Status = status, Body = s, Type = "text/plain; charset=utf-8" }; }
        static Answer Denied() { return Json(401, new { message = "Unauthorized" }); }
        static string Check(string name) { return (string)Checks[name]; }
        static bool Sent(HttpListenerRequest r, string header, string check) { return Check(check) != null && r.Headers[header] == Check(check); }
        static string Body(HttpListenerRequest r) { using (var s = new StreamReader(r.InputStream, Encoding.UTF8)) return s.ReadToEnd(); }
        static bool IsMobile(string s) { return s != null && Regex.IsMatch(s, @"^\d{10}$"); }
        static void Log(string file, JObject line)
        {
            line["time"] = DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss.fff");
            File.AppendAllText(Path.Combine(DataDir, file), line.ToString(Formatting.None) + "\n");
        }

        // ---- IAG key vault: the raw secret named by KeyName; unknown name -> 404 (the caller then gets "") ----
        static Answer KeyValue(HttpListenerRequest r)
        {
            if (!Sent(r, "x-api-key", "x-api-key")) return Denied();
            var name = (string)JObject.Parse(Body(r))["KeyName"];
            var value = name == null ? null : Secrets[name];
            if (value == null) return Text(404, "Secret '" + name + "' not found.");
            return Text(200, value.Type == JTokenType.String ? (string)value : value.ToString(Formatting.None));
        }

        // ---- IAG upload: multipart part "file" stored under uploads/<folderName>/ ----
        static Answer Upload(HttpListenerRequest r)
        {
            if (Check("uploadHeader") == null || !Sent(r, Check("uploadHeader"), "uploadKey")) return Denied();
            var folder = r.QueryString["folderName"];
            if (string.IsNullOrEmpty(folder) || folder.Split('/', '\\').Contains("..")) return Json(400, new { message = "Bad folderName" });
            var boundary = Regex.Match(r.ContentType ?? "", "boundary=\"?([^\";]+)\"?").Groups[1].Value;
            byte[] bytes;
            using (var m = new MemoryStream()) { r.InputStream.CopyTo(m); bytes = m.ToArray(); }
            var latin = Encoding.GetEncoding(28591);
            foreach (var part in latin.GetString(bytes).Split(new[] { "--" + boundary }, StringSplitOptions.None))
            {
                int end = part.IndexOf("\r\n\r\n", StringComparison.Ordinal);
                if (end < 0) continue;
                var head = Encoding.UTF8.GetString(latin.GetBytes(part.Substring(0, end)));
                var fileName = Regex.Match(head, "filename=\"?([^\";\r\n]+)\"?").Groups[1].Value;
                if (!Regex.IsMatch(head, "[; ]name=\"?file\"?(;|\r|$)") || fileName == "") continue;
                var content = latin.GetBytes(part.Substring(end + 4, part.Length - end - 6));
                var dir = Directory.CreateDirectory(Path.Combine(DataDir, "uploads", folder)).FullName;
                var path = Path.Combine(dir, Path.GetFileName(fileName));
                File.WriteAllBytes(path, content);
                return Json(200, new { message = "File uploaded successfully.", path = folder + "/" + Path.GetFileName(fileName), size = content.Length });
            }
            return Json(400, new { message = "No part named 'file' with a file name." });
        }

        // ---- SMS gateway: each message appended to sms.log; empty 200 answer ----
        static Answer PushSms(HttpListenerRequest r)
        {
            var q = r.QueryString;
            if (q["API_UID"] != Check("API_UID") || q["API_PWD"] != Check("API_PWD")) return Denied();
            if (!IsMobile(q["MobileNo"]) || string.IsNullOrEmpty(q["SMS_Text"])) return Text(400, "MobileNo must be 10 digits and SMS_Text not empty.");
            Log("sms.log", new JObject { ["MobileNo"] = q["MobileNo"], ["SMS_Text"] = q["SMS_Text"], ["User_ID"] = q["User_ID"] });
            return Text(200, "");
        }

        // ---- WhatsApp opt-in/opt-out: state per mobile, each change appended to whatsapp.log ----
        static readonly Dictionary<string, bool> OptIns = new Dictionary<string, bool>();
        static Answer WhatsApp(HttpListenerRequest r, bool optIn)
        {
            var auth = (Check("WhatsAppAuth") ?? "").Split(new[] { ':' }, 2);
            if (auth.Length < 2 || r.Headers[auth[0].Trim()] != auth[1].Trim()) return Denied();
            var mobile = r.QueryString["mobileNumber"];
            if (!IsMobile(mobile)) return Json(400, new { status = "failure", message = "mobileNumber must be 10 digits" });
            bool was;
            var same = OptIns.TryGetValue(mobile, out was) && was == optIn;
            OptIns[mobile] = optIn;
            Log("whatsapp.log", new JObject { ["mobileNumber"] = mobile, ["remark"] = r.QueryString["remark"], ["optIn"] = optIn });
            return Json(200, new { status = "success", mobileNumber = mobile, optIn, message = (same ? "Already opted " : "Opted ") + (optIn ? "in" : "out") });
        }

        // ---- Pioneer farmer API: transactions kept per farmer mobile; a return may not exceed the net sold ----
        static readonly Dictionary<string, List<JObject>> Farmers = new Dictionary<string, List<JObject>>();
        static readonly List<string> FarmerIds = new List<string>();
        static int TxnCount;
        static Answer FarmerTransaction(HttpListenerRequest r)
        {
            if (!Sent(r, "authKey", "authKey")) return Denied();
            var t = JObject.Parse(Body(r));
            string mobile = (string)t["farmer_mobile"], product = (string)t["product"];
            bool isReturn = ((string)t["transactionType"] ?? "").IndexOf("return", StringComparison.OrdinalIgnoreCase) >= 0;
            int qty = 0;
            List<JObject> list;
            Farmers.TryGetValue(mobile ?? "", out list);
            var sold = list == null ? 0 : list.Where(x => (string)x["product"] == product).Sum(x => (bool)x["isReturn"] ? -(int)x["qty"] : (int)x["qty"]);
            string failed = !IsMobile(mobile) ? "farmer_mobile must be 10 digits"
                : !int.TryParse((string)t["quantity"], out qty) || qty <= 0 ? "quantity must be a positive number"
                : isReturn && qty > sold ? "return quantity " + qty + " exceeds sold quantity " + sold : null;
            var answer = new JObject { ["transactionDataTime"] = t["transactionDataTime"], ["transactionId"] = t["transactionId"] };
            if (failed != null)
            {
                answer["status"] = "0"; answer["message"] = "Transaction rejected"; answer["condition_Failed"] = failed; answer["db_unique_Id"] = "";
                return Json(200, answer);
            }
            if (list == null) { Farmers[mobile] = list = new List<JObject>(); FarmerIds.Add(mobile); }
            t["qty"] = qty; t["isReturn"] = isReturn; t["db_unique_Id"] = (++TxnCount).ToString();
            list.Add(t);
            Log("farmer.log", (JObject)t.DeepClone());
            answer["status"] = "1"; answer["message"] = "Transaction saved"; answer["condition_Failed"] = ""; answer["db_unique_Id"] = t["db_unique_Id"];
            return Json(200, answer);
        }

        static Answer FarmerDetails(HttpListenerRequest r)
        {
            if (!Sent(r, "authKey", "authKey")) return Denied();
            var mobile = r.QueryString["mobileNo"] ?? "";
            if (!Farmers.ContainsKey(mobile)) return Json(200, new { basicDetails = new object[0] });
            return Json(200, new { basicDetails = new[] { new {
                farmerId = (FarmerIds.IndexOf(mobile) + 1).ToString(), farmerName = (string)null, farmer_mobile = mobile,
                phonenumber2 = (string)null, is_new_farmer_added_by_retailer = "1", tehsil_name = (string)null, village_name = (string)null } } });
        }

        // ---- Pioneer retailer look-up: filters the retailers added through the admin route ----
        static readonly List<JObject> PioneerList = new List<JObject>();
        static Answer PioneerRetailers(HttpListenerRequest r, string formField, string field)
        {
            if (!Sent(r, "ClientId", "ClientId") || !Sent(r, "AuthPwd", "AuthPwd")) return Denied();
            var value = System.Web.HttpUtility.ParseQueryString(Body(r))[formField];
            var found = PioneerList.Where(x => !string.IsNullOrEmpty(value) && (string)x[field] == value).ToList();
            // Not found: one empty record, which the caller reads as "no retailer" (empty CustId).
            var data = found.Count > 0 ? found : new List<JObject> { new JObject { ["CustId"] = "", ["Sno"] = 0 } };
            return Json(200, new { respCd = found.Count > 0 ? "200" : "404", respMsg = found.Count > 0 ? found.Count + " record(s) found" : "No record found",
                data = formField == "MobileNo" ? (object)data[0] : data });
        }

        static Answer AddPioneerRetailers(HttpListenerRequest r)
        {
            var token = JToken.Parse(Body(r));
            foreach (JObject x in token is JArray ? token.ToArray() : new[] { token })
            {
                PioneerList.RemoveAll(p => (string)p["CustId"] == (string)x["CustId"]);
                if (x["Sno"] == null) x["Sno"] = PioneerList.Count + 1;
                PioneerList.Add(x);
            }
            return Json(200, new { count = PioneerList.Count });
        }

        // ---- QC API: tokens issued per UserID; an update needs a token issued for that retailer ----
        static readonly Dictionary<string, string> QcTokens = new Dictionary<string, string>();
        static Answer QcAuthenticate(HttpListenerRequest r)
        {
            var c = JObject.Parse(Body(r));
            if (Check("QCKey") == null || (string)c["ClientName"] != Check("QCClientName") || (string)c["Key"] != Check("QCKey")
                || r.Headers["Authorization"] != "Bearer " + Check("QCKey") || string.IsNullOrEmpty((string)c["UserID"]))
                return Json(401, new { token = "", message = "Invalid client" });
            var token = Guid.NewGuid().ToString("N");
            QcTokens[token] = (string)c["UserID"];
            return Json(200, new { token, message = "Success" });
        }

        static Answer QcUpdate(HttpListenerRequest r)
        {
            var auth = r.Headers["Authorization"] ?? "";
            string user;
            if (!auth.StartsWith("Bearer ") || !QcTokens.TryGetValue(auth.Substring(7), out user)) return Json(401, new { message = "Invalid token" });
            var id = (string)JObject.Parse(Body(r))["retailerId"];
            if (id != user) return Json(403, new { message = "Token was issued for " + user });
            Log("qc.log", new JObject { ["retailerId"] = id });
            return Json(200, new { message = "Customer details updated", retailerId = id });
        }
    }
}
