/*
 * Drives the account pages of a running site through Site sessions and checks the HTML that comes
 * back. Each test registers a new user under a unique name, so no test depends on another's
 * accounts. A new Site carries no cookies and so stands for a second, signed-out browser.
 */
using Xunit;

namespace BackLogger.Tests
{
    public class AccountTests
    {
        private readonly Site _site = new Site();

        /// <summary>Registers a new user with the password and returns the page the site then shows.</summary>
        public static string Register(Site site, string userName, string password)
        {
            // The email is derived from the user name, so each registration's address is as unique
            // as its name.
            return site.Post("/Account/Register", "userName", userName, "email", userName + "@example.org", "password", password);
        }

        [Fact]
        public void RegisterTellsThePasswordLengthThenSignsTheUserIn()
        {
            // The registration form must show the service's minimum password length of 7
            // characters.
            Assert.Contains("minimum of 7 characters", _site.Get("/Account/Register"));
            // Unique puts a space before its random suffix; removing it gives a one-word user
            // name.
            string name = Site.Unique("user").Replace(" ", "");
            Assert.Contains("Welcome <b>" + name + "</b>", Register(_site, name, "secret123"));
            // A cookieless second session registering the same name must get the controller's
            // error, which carries the status name DuplicateUserName.
            Assert.Contains("DuplicateUserName", Register(new Site(), name, "secret123"));
        }

        [Fact]
        public void LogOffThenLogOnAgainAndAWrongPasswordIsRefused()
        {
            string name = Site.Unique("user").Replace(" ", "");
            Register(_site, name, "secret123");
            // LogOff redirects to Home, whose layout then offers a Log On link instead of the
            // welcome.
            Assert.Contains("Log On</a>", _site.Get("/Account/LogOff"));

            Assert.Contains("The user name or password provided is incorrect.", _site.Post("/Account/LogOn", "userName", name, "password", "wrong123"));
            Assert.Contains("Welcome <b>" + name + "</b>", _site.Post("/Account/LogOn", "userName", name, "password", "secret123"));
        }

        [Fact]
        public void ChangePasswordNeedsTheCurrentOneThenTheNewOneLogsOn()
        {
            string name = Site.Unique("user").Replace(" ", "");
            Register(_site, name, "secret123");
            Assert.Contains("incorrect", _site.Post("/Account/ChangePassword", "currentPassword", "wrong123", "newPassword", "another123"));
            Assert.Contains("changed successfully", _site.Post("/Account/ChangePassword", "currentPassword", "secret123", "newPassword", "another123"));

            var other = new Site();
            Assert.Contains("incorrect", other.Post("/Account/LogOn", "userName", name, "password", "secret123"));
            Assert.Contains("Welcome <b>" + name + "</b>", other.Post("/Account/LogOn", "userName", name, "password", "another123"));
        }

        [Fact]
        public void StoriesAskedForSignedOutLeadToTheLogOnForm()
        {
            Assert.Contains("<h2>Log On</h2>", _site.Get("/Stories/Create"));
            // Path holds the address after redirects; a signed-out request for a page that
            // requires sign-in lands on the log-on form with a ReturnUrl query.
            Assert.StartsWith("/Account/LogOn?ReturnUrl=", _site.Path);
        }
    }
}
