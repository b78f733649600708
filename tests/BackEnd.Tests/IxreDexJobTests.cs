using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Console jobs of edition IxreDex_12_0, called as the browser calls them on the started host with the
    /// test user signed in to that edition (tables in IXREDB, apart from the other classes' TESTDB tables).
    /// </summary>
    [Collection("host")]
    public class IxreDexJobTests
    {
        private const string Db = "IXREDB";
        private readonly HostFixture host;
        private readonly Browser browser;

        public IxreDexJobTests(HostFixture host)
        {
            this.host = host;
            browser = new Browser(host);
            browser.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "IxreDex_12_0").Replace("TESTDB", Db));
        }

        // WLTManage/GetUserRightsList: the filter is the condition on the active managers, and the department
        // search takes it as a text, so a condition that holds a quoted value lists its rows.
        [Fact]
        public void TheUserRightsListTakesAConditionWithAQuotedValue()
        {
            host.Sql(Db, "create table if not exists WLT_UserLimit(UserGUID nvarchar(50), UserLoginID nvarchar(50), Password nvarchar(50), UserName nvarchar(50), Email nvarchar(50), IsMgr nvarchar(10), CompanyGUID nvarchar(50), DeptGUID nvarchar(50), RecordState int, LimitsInfo nvarchar(50), DeptID nvarchar(50), JobGUID nvarchar(50), DeptJC nvarchar(50), JobID nvarchar(50), DeptNO nvarchar(50), UserLevel nvarchar(50), CompanyName nvarchar(50))");
            host.Sql(Db, "insert into WLT_UserLimit(UserLoginID, UserName, IsMgr, RecordState, DeptJC) values('u1', 'Ann', '1', 1, 'sales'), ('u2', 'Bob', '1', 1, 'sales')");
            var answer = JObject.Parse(browser.Post("WLTManage/GetUserRightsList", "pagesize=10&page=0&username=" + System.Uri.EscapeDataString("UserName='Ann'")));
            Assert.True((bool)answer["success"], (string)answer["mes"]);
            Assert.Equal(1, (int)answer["total"]);
            Assert.Equal("u1", (string)((JArray)answer["rows"]).Single()["UserLoginID"]);
        }
    }
}
