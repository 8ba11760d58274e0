/*
 * Connects the tests to a running back end and its PostgreSQL database: requests go out through
 * one shared HttpClient, stub data is posted to and read from a separate stub server, and SQL runs
 * on a fresh connection per call. Every address comes from an environment variable with a local
 * default. TestUser inserts its own login row in its constructor, and Send turns its email and
 * password into request headers, so a test's user exists before any call that signs in.
 */
using System;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Npgsql;

namespace TelteRex.Tests
{
    /// <summary>
    /// The running back end (test.sh starts it): HTTP calls as the app makes them, and the
    /// database for master data that no operation creates.
    /// </summary>
    public static class Site
    {
        public static readonly string Url = Environment.GetEnvironmentVariable("SITE_URL") ?? "http://127.0.0.1:8080/";
        public static readonly string StubUrl = Environment.GetEnvironmentVariable("STUB_URL") ?? "http://127.0.0.1:8091/";
        public static readonly string StubData = Environment.GetEnvironmentVariable("STUB_DATA") ?? System.IO.Path.GetFullPath("../../../../../.run/stubdata");
        static readonly string Db = Environment.GetEnvironmentVariable("DB") ?? "Host=127.0.0.1;Port=55432;Database=telterex;Username=postgres";
        /// <summary>
        /// One client with a 120-second timeout serves every request, and callers block on .Result
        /// instead of awaiting.
        /// </summary>
        static readonly HttpClient Http = new HttpClient { Timeout = TimeSpan.FromSeconds(120) };
        /// <summary>
        /// Masking the tick count to its low 20 bits starts the counter between 0 and 1048575, so
        /// separate runs against the same database usually begin from different numbers.
        /// </summary>
        static int next = Environment.TickCount & 0xFFFFF;

        /// <summary>A number no other test in this run uses, for ids, codes and mobile numbers.</summary>
        public static int Unique() { return System.Threading.Interlocked.Increment(ref next); }

        public static JObject Get(string path, TestUser user = null) { return Send(HttpMethod.Get, path, null, user); }

        public static JObject Post(string path, object body, TestUser user = null)
        {
            // A string body is sent as it is; any other object is serialised to JSON first.
            return Send(HttpMethod.Post, path, new StringContent(body is string ? (string)body : JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json"), user);
        }

        public static JObject Send(HttpMethod method, string path, HttpContent content, TestUser user = null, params string[] headers)
        {
            var request = new HttpRequestMessage(method, Url + path) { Content = content };
            if (user != null)
            {
                request.Headers.Add("UserName", user.Email);
                request.Headers.Add("Password", user.Password);
            }
            // Extra headers come as name, value pairs; i + 1 < Length drops a trailing name that
            // has no value.
            for (int i = 0; i + 1 < headers.Length; i += 2) request.Headers.Add(headers[i], headers[i + 1]);
            var response = Http.SendAsync(request).Result;
            string text = response.Content.ReadAsStringAsync().Result;
            // A non-success status throws with the body in the message, so the refusals the tests
            // assert on must come back with a success status.
            if (!response.IsSuccessStatusCode) throw new Exception(method + " " + path + ": " + (int)response.StatusCode + " " + text);
            return JObject.Parse(text);
        }

        public static string Raw(string url) { return Http.GetStringAsync(url).Result; }

        public static JObject Stub(string path, object body)
        {
            // Unlike Send, no status check is made, so a failed stub call shows up only if its
            // body is not JSON.
            var response = Http.PostAsync(StubUrl + path, new StringContent(JToken.FromObject(body).ToString(), Encoding.UTF8, "application/json")).Result;
            return JObject.Parse(response.Content.ReadAsStringAsync().Result);
        }

        /// <summary>Runs SQL with @p0, @p1, ... parameters and returns the first column of the first row.</summary>
        public static object Sql(string sql, params object[] args)
        {
            using (var connection = new NpgsqlConnection(Db))
            {
                connection.Open();
                using (var command = new NpgsqlCommand(sql, connection))
                {
                    // Arguments bind to @p0, @p1 and so on in order, and null becomes
                    // DBNull.Value, which Npgsql needs for SQL NULL.
                    for (int i = 0; i < args.Length; i++) command.Parameters.AddWithValue("p" + i, args[i] ?? DBNull.Value);
                    // ExecuteScalar gives null when no row comes back, as with inserts, so callers
                    // ignore the result there.
                    return command.ExecuteScalar();
                }
            }
        }
    }

    /// <summary>A sign-in user (an active MDO) inserted for one test.</summary>
    public class TestUser
    {
        public long Id;
        public string Email, Mobile, Password = "secret";

        public TestUser(string level = "MDO")
        {
            // One counter value supplies the id, employee code, email and mobile, so no two users'
            // login rows collide.
            int n = Site.Unique();
            Id = n; Email = "user" + n + "@example.com"; Mobile = (9000000000L + n).ToString();
            // The stored password is the field's value at this point; an object initializer that
            // sets Password afterwards changes only the headers sent, not the row.
            Site.Sql("insert into \"VW_Login_Master\" (user_id, emp_code, emp_name, emp_mobile_no, emp_fname, emp_lname, emp_level, emp_emailid, emp_status, \"RC_Emp_ID\", \"RC_Login_ID\", emp_password, emp_state) " +
                     "values (@p0, @p1, @p2, @p3, 'Test', 'User', @p4, @p5, true, @p0, @p1, @p6, 'KA')",
                     Id, "E" + n, "Test User " + n, Mobile, level, Email, Password);
        }
    }
}
