using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Console jobs whose written helper hands on to the member the first commit holds, called as the
    /// browser calls them on the started host with the test user (edition ERPA8Top_98_3, TESTDB) signed in.
    /// </summary>
    [Collection("host")]
    public class JoinJobTests
    {
        private readonly HostFixture host;
        private readonly Browser browser;

        public JoinJobTests(HostFixture host)
        {
            this.host = host;
            browser = new Browser(host).SignIn();
        }

        // WLTManage/GetUserRightsList runs the edition's GetWLTUserRightsList: page is a row offset, total the unpaged count.
        [Fact]
        public void TheUserRightsListAnswersThePageAskedForAndTheTotal()
        {
            host.Sql("TESTDB", "create table gate(f_ICGuid nvarchar(50), f_ICName nvarchar(50), f_ICReadBegin int, f_ICDirect int, address nvarchar(50), f_Debug int, sb int, isinbarcode int, ProducePNone nvarchar(50), picmin nvarchar(50), pic nvarchar(50), picmin2 nvarchar(50), pic2 nvarchar(50), m1 int, m2 int, Isisstorage int, f_deletebegin int, f_deletebegin1 int, ICstue int, f_outtypes int)");
            host.Sql("TESTDB", "create table gate_Embedded(f_ICGuid nvarchar(50), model nvarchar(50), dm nvarchar(50), f_mden nvarchar(50))");
            host.Sql("TESTDB", "create table b_storagetype(StoTypeId nvarchar(50), name nvarchar(50))");
            host.Sql("TESTDB", "insert into gate(f_ICGuid, f_ICName, f_deletebegin, f_deletebegin1, ICstue) values('g1', 'one', 0, 0, 0), ('g2', 'two', 0, 0, 0), ('g3', 'three', 0, 0, 0), ('g4', 'deleted', 1, 0, 0)");
            var answer = JObject.Parse(browser.Post("WLTManage/GetUserRightsList", "pagesize=2&page=2"));
            Assert.Equal(3, (int)answer["total"]);
            Assert.Equal("g1", (string)((JArray)answer["rows"]).Single()["f_ICGuid"]);
        }

        // The same job in edition PunchListQuery (Best_Base_QuanXian): page 0 starts at the first row.
        [Fact]
        public void TheUserRightsListOfEditionPunchListQueryStartsAtTheFirstRow()
        {
            var punch = new Browser(host);
            punch.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "PunchListQuery"));
            host.Sql("TESTDB", "create table Best_Base_QuanXian(QuanId int, UserName nvarchar(50), PassWord nvarchar(50), Password_Salt nvarchar(50), Comment nvarchar(50))");
            host.Sql("TESTDB", "insert into Best_Base_QuanXian(QuanId, UserName) values(1, 'one'), (2, 'two'), (3, 'three')");
            var answer = JObject.Parse(punch.Post("WLTManage/GetUserRightsList", "pagesize=2&page=0"));
            Assert.Equal(3, (int)answer["total"]);
            Assert.Equal(new[] { "one", "two" }, ((JArray)answer["rows"]).Select(r => (string)r["UserName"]));
        }

        // WLTManage/GetBindingPnoneMode runs the edition's GetisstopUserRegister (the sys_Personnel rows that
        // updateBindingPnoneMode and delBindingPnoneMode bind and unbind); the action pages the rows itself.
        [Fact]
        public void ThePhoneBindingListAnswersThePersonnelOfTheType()
        {
            host.Sql("TESTDB", "create table sys_Personnel(loginid nvarchar(50), prototypename nvarchar(50), fullname nvarchar(50), eptid nvarchar(50), picture nvarchar(50), userprototypeid nvarchar(50), empstopficitation int, Organizationtypeid nvarchar(50), AssistantType nvarchar(50), statue int, sortid int)");
            host.Sql("TESTDB", "insert into sys_Personnel values('u1', '', '', 'e1', '', '', 0, 't1', '', 0, 1), ('u2', '', '', 'e2', '', '', 2, '', 't1', 0, 2), ('u3', '', '', 'e3', '', '', 0, 't2', '', 0, 3)");
            var answer = JObject.Parse(browser.Post("WLTManage/GetBindingPnoneMode", "pagesize=5&page=1&typeid=t1&sa=,&s2=,"));
            Assert.Equal(2, (int)answer["total"]);
            Assert.Equal("u2", (string)((JArray)answer["rows"]).Single()["loginid"]);
        }

        // The same job in edition IxreDex_12_0 (the managers of WLT_UserLimit, newest RecordState first): page is a row offset.
        [Fact]
        public void TheUserRightsListOfEditionIxreDex_12_0AnswersThePageAskedForAndTheTotal()
        {
            var ixre = new Browser(host);
            ixre.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "IxreDex_12_0"));
            host.Sql("TESTDB", "create table WLT_UserLimit(UserGUID nvarchar(50), UserLoginID nvarchar(50), Password nvarchar(50), UserName nvarchar(50), Email nvarchar(50), IsMgr nvarchar(10), CompanyGUID nvarchar(50), DeptGUID nvarchar(50), RecordState int, LimitsInfo nvarchar(50), DeptID nvarchar(50), JobGUID nvarchar(50), DeptJC nvarchar(50), JobID nvarchar(50), DeptNO nvarchar(50), UserLevel nvarchar(50), CompanyName nvarchar(50))");
            host.Sql("TESTDB", "insert into WLT_UserLimit(UserLoginID, IsMgr, RecordState) values('m1', '1', 1), ('m3', '1', 3), ('m2', '1', 2), ('s1', '0', 4), ('gone', '1', 0)");
            var answer = JObject.Parse(ixre.Post("WLTManage/GetUserRightsList", "pagesize=1&page=1"));
            Assert.Equal(3, (int)answer["total"]);
            Assert.Equal("m2", (string)((JArray)answer["rows"]).Single()["UserLoginID"]);
        }
    }
}
