/*
 * Posts form fields to the dispatch controllers as the dispatch pages do, parses the JSON answers
 * with JObject and compares them with rows seeded in TESTDB. Tables are made with "if not exists",
 * and rows inserted by earlier runs stay. For that reason tests build unique keys (a GUID, a
 * random number, ids such as 9101), or read the expected count back from the database instead of
 * fixing it. CarLoadBillBody seeds one body line that several tests share. One test uses a fresh
 * Browser to see what an anonymous visitor gets.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the dispatch controllers (WltDispatch, RalmevelDispatch), called as the dispatch
    /// pages call them on the started host, signed in as the test user (tables in TESTDB).
    /// </summary>
    [Collection("host")]
    public class DispatchJobTests
    {
        /// <summary>
        /// Database name passed to every host.Sql and host.Query call below.
        /// </summary>
        private const string Db = "TESTDB";
        private readonly HostFixture host;
        private readonly Browser browser;

        public DispatchJobTests(HostFixture host)
        {
            this.host = host;
            // SignIn returns the Browser, so the chain leaves every test here signed in as the
            // test user.
            browser = new Browser(host).SignIn();
        }

        /// <summary>
        /// Creates the body table with its full column set but fills only billid,
        /// PurchaseOrderBillNo and Sequence, leaving the other columns null. For example,
        /// ("DSP-SEAL", "SEAL 07") stores PurchaseOrderBillNo "PO-DSP-SEAL".
        /// </summary>
        private void CarLoadBillBody(string billId, string sequence)
        {
            host.Sql(Db, "create table if not exists BelratorCarLoadBillBody(billid nvarchar(50), PurchaseOrderBillNo nvarchar(50), Sequence nvarchar(50), FabricNo nvarchar(50), FabricName nvarchar(50), Remark nvarchar(50), Unit nvarchar(50), Attri nvarchar(50), Quantity int, UnPickingQty int, Supplier nvarchar(50), Color nvarchar(50), Ground nvarchar(50), Weight int, Volume int, Stands int, Layers int, Width int, DeliveryDate nvarchar(50), ShipmentDate nvarchar(50), ProductDate nvarchar(50), UnTaxPrice int, TaxPrice int)");
            host.Sql(Db, "insert into BelratorCarLoadBillBody(billid, PurchaseOrderBillNo, Sequence) values('" + billId + "', 'PO-" + billId + "', '" + sequence + "')");
        }

        // RalmevelDispatch 1. Overdue / no-dispatch orders
        [Fact]
        public void TheOverdueOrderListPagesTheCarLoadBillsByDate()
        {
            host.Sql(Db, "create table if not exists BelratorCarLoadBillIndex(BillNo nvarchar(50), BillDate nvarchar(50), Tag nvarchar(50), Recorder nvarchar(50), Supplier nvarchar(50), Department nvarchar(50), TradingWay nvarchar(50), Staff nvarchar(50), SReceivingbank nvarchar(50), WarehouseCode nvarchar(50), CurrencyType nvarchar(50), CheckDate nvarchar(50), Checkor nvarchar(50), Remark nvarchar(50), HeadState nvarchar(50), Kind nvarchar(50), CheckResult nvarchar(50), LockState nvarchar(50), Creator nvarchar(50), CreateDate nvarchar(50), Modifyer nvarchar(50), ModifyDate nvarchar(50), CloseDate nvarchar(50), Closer nvarchar(50))");
            // The later date is inserted first, so a first page of size 1 that returns DSP-EARLY
            // shows the list is ordered by bill date rather than by insert order.
            host.Sql(Db, "insert into BelratorCarLoadBillIndex(BillNo, BillDate, Supplier) values('DSP-LATE', '1990-01-02', 'S2'), ('DSP-EARLY', '1990-01-01', 'S1')");
            var reply = JObject.Parse(browser.Post("RalmevelDispatch/GetBelratorCarLoadBillIndex", "page=0&pageSize=1"));
            // The total is read back from the table rather than fixed at 2, because rows from
            // earlier runs and tests remain.
            Assert.Equal(Convert.ToInt32(host.Query(Db, "select count(*) from BelratorCarLoadBillIndex")), (int)reply["count"]);
            Assert.Equal("DSP-EARLY", (string)Assert.Single((JArray)reply["data"])["BillNo"]);
        }

        // RalmevelDispatch 1b. Orders that need no dispatch: a failed submit answers its envelope, failure code and reason.
        [Fact]
        public void ANoDispatchSubmitThatFailsAnswersWhy()
        {
            // No bill with SingleID 1 is seeded. The submit is expected to fail with Code 0, the
            // given Msg text and a non-empty ExMsg.
            var reply = JObject.Parse(browser.Post("RalmevelDispatch/NoNeedDispatchBill", "CheckData[0].SingleID=1"));
            Assert.Equal(0, (int)reply["Code"]);
            Assert.Equal("失败", (string)reply["Msg"]);
            Assert.False(string.IsNullOrEmpty((string)reply["ExMsg"]));
        }

        // RalmevelDispatch 2. Car-load bill creation & status.
        [Fact]
        public void TheLoadBillExportNamesItsFileAfterTheSealNumber()
        {
            CarLoadBillBody("DSP-SEAL", "SEAL 07");
            // These two tables are created empty so that the export's lookups find them.
            host.Sql(Db, "create table if not exists V_MATERIALSOUT_EXCEL(BILLID int, HASSCSL int, JIAJU_SHEBEIBH nvarchar(50), CONFIG nvarchar(50), PARTSID nvarchar(50), GONGDANHAO nvarchar(50), MKGXBIANMA nvarchar(50), BUMEN_ID int, BOMID int, DANHAOID int)");
            host.Sql(Db, "create table if not exists bomgy(PARTS_ID1 nvarchar(50), BOM_ID int, PART_ID nvarchar(50), GONGXU nvarchar(50))");
            // StringContent with UTF-8 and EscapeDataString is needed so the non-ASCII line value
            // reaches the action intact. It is posted through browser.Http directly.
            var form = new StringContent("billid=DSP-SEAL&line=" + Uri.EscapeDataString("车配"), Encoding.UTF8, "application/x-www-form-urlencoded");
            using (var r = browser.Http.PostAsync("RalmevelDispatch/ExportBelratorCarLoadBillBody", form).Result)
            {
                Assert.Equal(HttpStatusCode.OK, r.StatusCode);
                // FileNameStar is the encoded filename* value of Content-Disposition. The expected
                // name is fixed text, then the posted line value, then the Sequence "SEAL 07" with
                // its space removed ("SEAL07"), then ".xls".
                Assert.Equal("毛绒车配SEAL07.xls", r.Content.Headers.ContentDisposition.FileNameStar);
            }
        }

        // RalmevelDispatch 4. Dispatch statistics.
        [Fact]
        public void TheStopReasonPickerListsTheReasonsNotDeleted()
        {
            host.Sql(Db, "create table if not exists proj_dispatch_reason(ID int, Name nvarchar(50), Type int, Memo nvarchar(50), DelFlag int)");
            // The two reasons differ only in DelFlag (0 kept, 1 deleted), so their presence or
            // absence in ResData shows how DelFlag is filtered.
            host.Sql(Db, "insert into proj_dispatch_reason(ID, Name, Type, Memo, DelFlag) values(9101, 'DSP reason kept', 1, '', 0), (9102, 'DSP reason deleted', 1, '', 1)");
            var reply = JObject.Parse(browser.Post("RalmevelDispatch/GetDispatchStopReason", "Page=1&PageSize=10"));
            Assert.Equal(1, (int)reply["ResCode"]);
            Assert.Contains("DSP reason kept", reply["ResData"].ToString());
            Assert.DoesNotContain("DSP reason deleted", reply["ResData"].ToString());
        }

        // WltDispatch 1. Dispatch bill settings: the page opens for the signed-in user.
        [Fact]
        public void TheDispatchBillSettingsPageOpensAfterSignIn()
        {
            // Only the status is checked: a signed-in user gets the page with 200.
            using (var r = browser.Get("WltDispatch/V_WltDispatchBillSet"))
                Assert.Equal(HttpStatusCode.OK, r.StatusCode);
        }

        // WltDispatch 3. Car-load bills (loading, settlement, map)
        [Fact]
        public void TheTransportContractListsTheLinesOfOneCarLoadBill()
        {
            // A GUID fragment keeps rows from earlier runs out of the match. The second line uses
            // the same id plus "-other", so a prefix match would return two lines where only one
            // is expected.
            string bill = "DSP-" + Guid.NewGuid().ToString("N").Substring(0, 8);
            CarLoadBillBody(bill, "1");
            CarLoadBillBody(bill + "-other", "2");
            var reply = JObject.Parse(browser.Post("WltDispatch/GetBelratorCarLoadBillBody", "billid=" + bill));
            Assert.Equal(1, (int)reply["state"]);
            Assert.Equal("PO-" + bill, (string)Assert.Single((JArray)reply["contextData"])["PurchaseOrderBillNo"]);
        }

        // WltDispatch 3b. A visitor who has not signed in is sent to the login instead of reading the car-load data.
        [Fact]
        public void TheCarLoadBindingTypesSendAVisitorWhoHasNotSignedInToTheLogin()
        {
            // A fresh Browser is not signed in. Its redirect target is compared case-sensitively,
            // and here ends in "V_login".
            using (var r = new Browser(host).Get("WltDispatch/GetBelratorCarLoadSourceBillType"))
            {
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Equal("/Login/V_login", r.Headers.Location.OriginalString);
            }
        }

        // WltDispatch 3c. The dispatch-info helper is no action a request can call.
        [Fact]
        public void TheDispatchInfoHelperIsNotAnAction()
        {
            // A 404 shows that routing finds no action by this name.
            using (var r = browser.Get("WltDispatch/GetDispatchInfo"))
                Assert.Equal(HttpStatusCode.NotFound, r.StatusCode);
        }

        // WltDispatch 4. Dispatch operations
        [Theory]
        [InlineData("DSP-T|1|DSP-N1|5", 2, "DSP blocked")]
        [InlineData("DSP-T|2|DSP-N2|5", 1, "所选订单可以派车")]
        public void ChangingTheCarIsRefusedForOrdersWithABlockingReason(string key, int code, string expected)
        {
            host.Sql(Db, "create table if not exists V_DispatchCarEligibility(CBillKey nvarchar(50), Reason nvarchar(50))");
            host.Sql(Db, "insert into V_DispatchCarEligibility(CBillKey, Reason) values('DSP-T|1|DSP-N1|5', 'DSP blocked')");
            // The key splits into CBillType, NBillId, CBillNumber and NCarrierId.
            // "DSP-T|1|DSP-N1|5" is exactly the CBillKey seeded above, so that row is answered
            // with Code 2 and its Reason. The second row differs in NBillId, so it finds no
            // blocking reason and gets Code 1.
            var k = key.Split('|');
            var reply = JObject.Parse(browser.Post("WltDispatch/JudgeChangeDispatchCarEligibility",
                "hdfChk[0].CBillType=" + k[0] + "&hdfChk[0].NBillId=" + k[1] + "&hdfChk[0].CBillNumber=" + k[2] + "&hdfChk[0].NCarrierId=" + k[3]));
            Assert.Equal(code, (int)reply["Code"]);
            Assert.Contains(expected, reply["Data"].ToString());
        }

        // WltDispatch 4. Cancelling dispatch: the checked entries (two bills) are judged, no other dispatch row.
        [Fact]
        public void CancellingDispatchJudgesTheCheckedEntriesOnly()
        {
            // A random base id keeps this run's three dispatches (entry, entry+1, entry+2) apart
            // from rows left by earlier runs.
            int entry = new Random().Next(100000, 999999);
            host.Sql(Db, "create table if not exists SC_Dispatch(DispatchId int, VoucherTypeNo nvarchar(10), TransState nvarchar(10), cGTRowState int, cMaker nvarchar(50), cSCType int, DeliveryCode nvarchar(50))");
            host.Sql(Db, "create table if not exists SC_DispatchEntry(cEntryID int, DispatchId int)");
            host.Sql(Db, "create table if not exists POD_Deliver(SourceID int, PodState nvarchar(10))");
            // The rows differ in maker and type (SC2/cSCType 2 versus SC4/cSCType 4). The third
            // row, Zhao's, is seeded but not checked, so it must not appear in the answer.
            host.Sql(Db, "insert into SC_Dispatch values(" + entry + ", 'SC2', '0', 1, 'Wang', 2, NULL), (" + (entry + 1) + ", 'SC4', '0', 1, 'Li', 4, NULL), (" + (entry + 2) + ", 'SC2', '0', 1, 'Zhao', 2, NULL)");
            // Each entry row points to the dispatch with the same id, which links cEntryID to
            // DispatchId one-to-one.
            host.Sql(Db, "insert into SC_DispatchEntry values(" + entry + ", " + entry + "), (" + (entry + 1) + ", " + (entry + 1) + "), (" + (entry + 2) + ", " + (entry + 2) + ")");
            var reply = JObject.Parse(browser.Post("WltDispatch/JudgeCancelDispatchEligibility",
                "CheckData[0].EntryId=" + entry + "&CheckData[0].DispatchBillNumber=D-1&CheckData[1].EntryId=" + (entry + 1) + "&CheckData[1].DispatchBillNumber=D-2"));
            // Tag 2 and exactly one Message item per checked entry. The order follows CheckData:
            // Wang first, then Li.
            Assert.Equal(2, (int)reply["Tag"]);
            // CMaker joins the maker's name with '-' and a text that differs between the SC2 and
            // SC4 rows.
            Assert.Equal(new[] { "Wang-通过WMS创建以销定调", "Li-通过WMS创建的生产调度单" }, ((JArray)reply["Message"]).Select(r => (string)r["CMaker"]));
            // The Result strings are compared verbatim, spaces and the separator between D-1 and
            // D-2 included.
            Assert.Equal(new[] { " true trueD-1、D-2", "D-1、 false falseD-2" }, ((JArray)reply["Message"]).Select(r => (string)r["Result"]));
        }

        // WltDispatch 5. Vehicles & dispatch start addresses
        [Fact]
        public void TheCarPickerOffersOnlyEnabledCars()
        {
            host.Sql(Db, "create table if not exists View_WLT_CarEntranceRecord(Id int, DispatchCarNo nvarchar(50), CarLoad nvarchar(50), CarInspectorName nvarchar(50), InspectorLocalPhone nvarchar(50), IsEnable int)");
            // The two cars differ only in IsEnable (1 and 0), so the picker's filter alone decides
            // which appears.
            host.Sql(Db, "insert into View_WLT_CarEntranceRecord(Id, DispatchCarNo, CarLoad, CarInspectorName, InspectorLocalPhone, IsEnable) values(9201, 'DSP-CAR-ON', '5t', 'Wang', '138', 1), (9202, 'DSP-CAR-OFF', '5t', 'Li', '139', 0)");
            // DataSource is turned into text and matched by substring, so its exact shape is not
            // asserted.
            var cars = JObject.Parse(browser.Post("WltDispatch/GetCarSelect", ""))["DataSource"].ToString();
            Assert.Contains("DSP-CAR-ON", cars);
            Assert.DoesNotContain("DSP-CAR-OFF", cars);
        }

        // WltDispatch 5b. A tracking check the GPS gateway does not answer is reported as failed.
        [Fact]
        public void ATrackingCheckTheGatewayDoesNotAnswerFails()
        {
            // The posted IMEI is expected to get no answer from the GPS gateway, and the reply
            // must then carry Catalog 0.
            var reply = JObject.Parse(browser.Post("WltDispatch/BoolExistimei", "DeviceImei=1"));
            Assert.Equal(0, (int)reply["Catalog"]);
        }
    }
}
