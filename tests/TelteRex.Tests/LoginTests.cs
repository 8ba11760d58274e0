/*
 * Tests of sign-in and account upkeep. Each creates a TestUser, calls LoginService or
 * PersonalProfile with or without that user's credentials, and checks the returned status, message
 * and response. Some also confirm a side effect by reading the database through Site.Sql or the
 * stub's sms.log.
 */
using Xunit;

namespace TelteRex.Tests
{
    /// <summary>Sign in and account.</summary>
    public class LoginTests
    {
        [Fact]
        public void SignInThenCallAnAuthenticatedOperation()
        {
            var user = new TestUser();
            // Authenticate takes the credentials in the body and is called with no user, the one
            // step here that needs none.
            var signedIn = Site.Post("LoginService.svc/Authenticate/", new { UserName = user.Email, Password = user.Password });
            Assert.Equal(user.Id, (long)signedIn["response"]["userId"]);

            // This call passes the user, so it authenticates and returns the stored mobile number.
            var status = Site.Get("LoginService.svc/AuthenticateActiveStatus/?User_Id=" + user.Id, user);
            Assert.Equal(user.Mobile, (string)status["response"]["mobileNumber"]);
        }

        [Fact]
        public void SignInRefusesWrongPasswordUnknownUserAndMissingHeaders()
        {
            var user = new TestUser();
            // A wrong password and an unknown user are told apart by their messages.
            var wrong = Site.Post("LoginService.svc/Authenticate/", new { UserName = user.Email, Password = "not-it" });
            Assert.Null(wrong["response"].ToObject<object>());
            Assert.Equal("Please check the password you have entered.", (string)wrong["message"]);

            var unknown = Site.Post("LoginService.svc/Authenticate/", new { UserName = "nobody@example.com", Password = "x" });
            Assert.Contains("not in our database", (string)unknown["message"]);

            // Without the user the UserName and Password headers are missing, and the call fails
            // naming them.
            var noHeaders = Site.Get("LoginService.svc/AuthenticateActiveStatus/?User_Id=" + user.Id);
            Assert.False((bool)noHeaders["status"]);
            Assert.Contains("UserName and Password headers", (string)noHeaders["message"]);
        }

        [Fact]
        public void ChangedPasswordIsTheOneTheNextSignInNeeds()
        {
            var user = new TestUser();
            // A wrong old password is refused and changes nothing, so the next call can still
            // change it from the real one.
            var refused = Site.Post("PersonalProfile.svc/UpdatePassword/", new { User_Id = user.Id, OldPassword = "wrong", NewPassword = "new-secret" }, user);
            Assert.False((bool)refused["status"]);

            var changed = Site.Post("PersonalProfile.svc/UpdatePassword/", new { User_Id = user.Id, OldPassword = user.Password, NewPassword = "new-secret" }, user);
            Assert.True((bool)changed["status"]);
            // After the change the old password gives a null response, and the new one signs in.
            Assert.Null(Site.Post("LoginService.svc/Authenticate/", new { UserName = user.Email, Password = user.Password })["response"].ToObject<object>());
            Assert.NotNull(Site.Post("LoginService.svc/Authenticate/", new { UserName = user.Email, Password = "new-secret" })["response"].ToObject<object>());
        }

        [Fact]
        public void LoginDetailsAreStoredAndForgotPasswordTextsTheUsersMobile()
        {
            var user = new TestUser();
            string imei = "IMEI" + Site.Unique();
            Site.Post("LoginService.svc/UserLoginDetails/", new { UserName = user.Email, UserId = user.Id.ToString(), ImeiNumber = imei, AppVersion = "12" }, user);
            // The column is cast to text so the scalar can be compared with the string "12".
            Assert.Equal("12", Site.Sql("select \"AppVersion\"::text from \"UserLoginDetails\" where \"ImeiNumber\" = @p0", imei));

            var sent = Site.Post("LoginService.svc/ForgotPassword/", new { UserName = user.Email }, user);
            Assert.True((bool)sent["status"]);
            // The stub writes sent texts to sms.log under Site.StubData. The test only checks that
            // the user's mobile appears there.
            Assert.Contains(user.Mobile, System.IO.File.ReadAllText(System.IO.Path.Combine(Site.StubData, "sms.log")));
        }

        [Fact]
        public void AppVersionCheckComparesWithTheNewestRelease()
        {
            var user = new TestUser();
            string newest = "v" + Site.Unique();
            // Inserts a version code no other test uses. Asking with it returns 0, and any other
            // code, here 'old', returns 1.
            Site.Sql("insert into \"AppVersionControl\" (\"VersionCode\") values (@p0)", newest);
            Assert.Equal(0, (int)Site.Get("LoginService.svc/GetLatestAppVersionControl/?VersionCode=" + newest, user)["response"]);
            Assert.Equal(1, (int)Site.Get("LoginService.svc/GetLatestAppVersionControl/?VersionCode=old", user)["response"]);
        }
    }
}
