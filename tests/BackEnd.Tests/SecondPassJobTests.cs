using System;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs whose written code gave a wrong answer or ran another rule, called as the
    /// console's pages call them on the started host, signed in as the test user (tables in TESTDB).
    /// </summary>
    [Collection("host")]
    public class SecondPassJobTests
    {
        private const string Db = "TESTDB";
        private readonly HostFixture host;
        private readonly Browser browser;

        public SecondPassJobTests(HostFixture host)
        {
            this.host = host;
            browser = new Browser(host).SignIn();
        }

        // WLTManage attendance: a rest day saved by SaveHoliday carries its creation date and time.
        [Fact]
        public void ASavedRestDayCarriesItsCreationDateAndTime()
        {
            string day = new DateTime(2100, 1, 1).AddDays(Guid.NewGuid().GetHashCode() & 0x3FFFF).ToString("yyyy-MM-dd");
            host.Sql(Db, "create table if not exists z_Portal_ApplyAutomationHead(AutomationID integer primary key, KaoqinID int, KaoqinDate nvarchar(50), Type nvarchar(50), CreateTime nvarchar(50))");
            Assert.Equal("设置节假日成功，原有排班任务已失效！", browser.Post("WLTManage/SaveHoliday", "date=" + day + "&type=" + Uri.EscapeDataString("休息日") + "&zq=none"));
            var created = (string)host.Query(Db, "select CreateTime from z_Portal_ApplyAutomationHead where KaoqinID=-1 and KaoqinDate='" + day + "'");
            Assert.Matches(new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$"), created);
        }

        // WltKhtWeb spending limits: the statement of HandleKHTUserLimitAll is the unset proc_CURD setting, so nothing runs.
        [Fact]
        public void ClearingSpendingLimitsStopsAtTheUnsetStatementSetting()
        {
            var reply = JObject.Parse(browser.Post("WltKhtWeb/HandleKHTUserLimitAll", "KHTUserID=U1&Type=AddKHTUserLimitWeb"));
            Assert.Equal("Web.config has no appSettings entry \"proc_CURD\".", (string)reply["message"]);
        }

        // WltDispatch cancelling: an entry id is matched as a value, so one that reads as a column matches no dispatch row.
        [Fact]
        public void CancellingDispatchMatchesTheEntryIdAsAValue()
        {
            host.Sql(Db, "create table if not exists SC_Dispatch(DispatchId int, VoucherTypeNo nvarchar(10), TransState nvarchar(10), cGTRowState int, cMaker nvarchar(50), cSCType int, DeliveryCode nvarchar(50))");
            host.Sql(Db, "create table if not exists SC_DispatchEntry(cEntryID int, DispatchId int)");
            host.Sql(Db, "create table if not exists POD_Deliver(SourceID int, PodState nvarchar(10))");
            host.Sql(Db, "insert into SC_Dispatch values(7, 'SC2', '0', 1, 'Wang', 2, NULL)");
            host.Sql(Db, "insert into SC_DispatchEntry values(7, 7)");
            var reply = JObject.Parse(browser.Post("WltDispatch/JudgeCancelDispatchEligibility", "CheckData[0].EntryId=E.DispatchId&CheckData[0].DispatchBillNumber=D-1"));
            Assert.NotEqual(2, (int)reply["Tag"]);
        }
    }
}
