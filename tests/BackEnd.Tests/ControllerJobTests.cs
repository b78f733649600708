/*
 * Drives the web console's MVC actions through a Browser bound to the shared HostFixture, signing
 * in where a page needs it. It asserts on status codes, redirect targets and text found in HTML or
 * JSON bodies. Tests that need data first create and fill tables in TESTDB through host.Sql, so
 * the action has rows to show.
 */
using System.Net;
using System.Net.Http;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the web console (the MVC controllers), called as a browser calls them on the started
    /// host, signed in through LoginController.FormsAuthen where the job needs it.
    /// </summary>
    [Collection("host")]
    public class ControllerJobTests
    {
        private readonly HostFixture host;
        private readonly Browser browser;

        public ControllerJobTests(HostFixture host)
        {
            this.host = host;
            // xUnit builds a new class instance per test, so each test gets its own Browser and
            // starts signed out.
            browser = new Browser(host);
        }

        [Fact]
        public void SigningInOpensTheSecurityGateAndSigningOutClosesIt()
        {
            // Before SignIn the action answers with GateSecurityFail text. The same post is
            // repeated after sign-in and after sign-out to show each step changes the answer.
            Assert.Contains("GateSecurityFail", browser.Post("WltKhtWeb/ActiveRegisterInfo", "EditionCode=1"));
            browser.SignIn();
            Assert.DoesNotContain("GateSecurityFail", browser.Post("WltKhtWeb/ActiveRegisterInfo", "EditionCode=1"));
            // The Location header is read from the response itself, so the test checks the
            // redirect target rather than the page it leads to.
            using (var r = browser.Get("Login/Cancellation"))
                Assert.Equal("/Login/V_Login", r.Headers.Location.OriginalString);
            Assert.Contains("GateSecurityFail", browser.Post("WltKhtWeb/ActiveRegisterInfo", "EditionCode=1"));
        }

        [Theory]
        [InlineData("Login/V_Login", "action=\"/Login/FormsAuthen\"")]
        [InlineData("DataQuery/CustomerCardDetails", "<h1>DataQuery/CustomerCardDetails</h1>")]
        [InlineData("RALMEVELManage/Price", "<h1>RALMEVELManage/Price</h1>")]
        [InlineData("Shop/V_PeriodicCycle", "<h1>Shop/V_PeriodicCycle</h1>")]
        [InlineData("WltDispatch/V_WltDispatchReport", "<h1>WltDispatch/V_WltDispatchReport</h1>")]
        [InlineData("WLTManage/V_Sysdata", "<h1>WLTManage/V_Sysdata</h1>")]
        public void EachConsoleRendersItsPages(string path, string expected)
        {
            // Each row pairs a path with text its body must hold: the login page must hold its
            // form action, and every other page must hold an h1 with its own path.
            browser.SignIn();
            using (var r = browser.Get(path))
            {
                Assert.Equal(HttpStatusCode.OK, r.StatusCode);
                Assert.Contains(expected, r.Content.ReadAsStringAsync().Result);
            }
        }

        [Fact]
        public void TheQRCodePageShowsTheCompanyOfTheAccountSet()
        {
            // "if not exists" lets the setup run again on the shared database. Inserted rows stay
            // and pile up, so the assertion only looks for the company name with Contains.
            host.Sql("TESTDB", "create table if not exists WLT_COMPANY_INFO(CompanyName nvarchar(50), Contact nvarchar(50), Address nvarchar(50))");
            host.Sql("TESTDB", "insert into WLT_COMPANY_INFO values('Probe Company', 'Li', 'Road 1')");
            browser.SignIn();
            Assert.Contains("Probe Company", browser.Get("WLTManage/QRCode").Content.ReadAsStringAsync().Result);
        }

        [Fact]
        public void TheTeamListReadsTheSignedInUsersDatabase()
        {
            host.Sql("TESTDB", "create table if not exists W_USERTEAM(TEAMID int, TEAMNAME nvarchar(50), TEAMSTATEID int, TEAMUSERID nvarchar(50), TEAMCODE nvarchar(50), TEAMLEADER nvarchar(50))");
            host.Sql("TESTDB", "insert into W_USERTEAM values(1, 'Probe Team', 1, 'u1', 'T1', 'l1')");
            browser.SignIn();
            // The form body is empty and the JSON answer is matched as raw text, so property order
            // and other rows do not matter.
            var answer = browser.Post("WLTManage/GetUserTeamSelect", "");
            Assert.Contains("\"success\":true", answer);
            Assert.Contains("\"TEAMNAME\":\"Probe Team\"", answer);
        }
    }
}
