using System;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the phone web service, posted as the phone app posts them (JSON to
    /// AndroidWebSevice.asmx/&lt;method&gt;) to the started host.
    /// </summary>
    [Collection("host")]
    public class WebServiceJobTests
    {
        private readonly HostFixture host;
        public WebServiceJobTests(HostFixture host) { this.host = host; }

        /// <summary>The method's answer ("d"), or "error: " and the message of the exception it threw.</summary>
        private string Answer(string method, JObject parameters)
        {
            var content = new StringContent(parameters.ToString(Formatting.None), Encoding.UTF8, "application/json");
            using (var r = host.Http.PostAsync(host.BaseUrl + "AndroidWebSevice.asmx/" + method, content).Result)
            {
                string text = r.Content.ReadAsStringAsync().Result;
                JObject reply;
                try { reply = JObject.Parse(text); }
                catch (JsonReaderException) { return "HTTP " + (int)r.StatusCode + ": " + text; }
                if (!r.IsSuccessStatusCode) return "error: " + reply["Message"];
                JToken d = reply["d"];
                return d.Type == JTokenType.String ? (string)d : d.ToString(Formatting.None);
            }
        }

        private string Answer(string method, string belratorValue)
        {
            return Answer(method, new JObject { ["BelratorValue"] = belratorValue });
        }

        /// <summary>The method's answer to a request of these fields, read as a JSON object.</summary>
        private JObject Reply(string method, JObject request)
        {
            return JObject.Parse(Answer(method, request.ToString(Formatting.None)));
        }

        /// <summary>An account-set database of this test alone (the stand-in opens a new one per name).</summary>
        private readonly string db = "WSJ" + Guid.NewGuid().ToString("N").Substring(0, 8);

        [Fact]
        public void GetDateTimeAnswersTheServerClock()
        {
            var reply = JObject.Parse(Answer("GetDateTime", "{}"));
            var time = DateTime.ParseExact((string)reply["STime"], "yyyy-M-d HH:mm:ss", CultureInfo.InvariantCulture);
            Assert.InRange(time, DateTime.Now.AddMinutes(-5), DateTime.Now.AddMinutes(5));
        }

        [Fact]
        public void TestServerIPAnswersAnEmptyJsonString()
        {
            Assert.Equal("\"\"", Answer("TestServerIP", new JObject()));
        }

        [Fact]
        public void TextEchoesWhatItIsSent()
        {
            var reply = JObject.Parse(Answer("text", new JObject { ["aa"] = "probe 42" }));
            Assert.Equal("ok", (string)reply["State"]);
            Assert.Equal("probe 42", (string)reply["Value"]);
        }

        /// <summary>
        /// One method of each group whose own check turns the request away before any database is
        /// asked (request and answer written with ' for "). A broken check lets the request through
        /// to the business chain, which answers otherwise.
        /// </summary>
        [Theory]
        [InlineData("Login", "{'pdaName':''}", "error: Resources.md 70975: the value is not in this repository")]
        [InlineData("Pigeon", "{'pdaName':'a<b'}", "error: Resources.md 70975: the value is not in this repository")]
        [InlineData("GetBillCode", "{'DbCode':'D1'}", "{'State':'Error','Value':'传入值错误！'}")]
        [InlineData("GetPTypeInfoList", "{'version':'1.0'}", "")]
        [InlineData("MyCustomerNetwork", "{'pdaName':'','signValue':''}", "false")]
        [InlineData("VisitPlan", "{'E_ID':''}", "{'State':'false','Value':'','Message':'访问失败'}")]
        [InlineData("GetBaiduSign", "{'Userid':'u1','BelratorSign':'s'}", "{'State':'false','Code':1,'Message':'权限验证失败'}")]
        [InlineData("GetUserKaoQinState", "{'Date':'2024-01-01'}", "")]
        [InlineData("GetCostReport", "{'pdaName':'01234567890123456789'}", "error: Resources.md 70975: the value is not in this repository")]
        [InlineData("GetAuditBillQty", "{'Userid':'u1'}", "{'State':'false','Code':1,'Message':'权限验证失败'}")]
        [InlineData("BillHeadGetPTypeBySerial", "{'Userid':'u1'}", "")]
        [InlineData("GetPTypeSaleReport", "{'UserName':'u1','Type':'1'}", "")]
        [InlineData("GetProcurementGoodsStat", "{'TimeStamp':'1','OMSWebKey':'k'}", "")]
        [InlineData("GetBTypeAPTotalReport", "{'Header':{'UserUnit':''}}", "")]
        [InlineData("GetXNStockReport", "{'Header':{'UserUnit':''}}", "")]
        [InlineData("GetBTypeBrandYSTotal", "{'BTypeID':'1'}", "[]")]
        [InlineData("GetStatsBoardOfInstantSumReports", "{'DbCode':'D1'}", "{'State':'Error','Value':'传入值错误！'}")]
        [InlineData("GetOneReport", "{'CompanyCode':'C1'}", "{'State':'Error','Value':'传入值错误！'}")]
        [InlineData("UpdateRalmevelCYDatabase", "{'Type':'u1','TZNR':'x'}", "")]
        [InlineData("SubmitPhotoReply", "{'TimeStamp':'1','OMSWebKey':'k'}", "")]
        [InlineData("GetDocuments", "{'TimeStamp':'1','OMSWebKey':'k'}", "")]
        [InlineData("GetDaily", "{'UserID':''}", "\"用户ID不能为空\"")]
        public void EachGroupChecksItsInputBeforeTheDatabase(string method, string request, string expected)
        {
            Assert.Equal(expected.Replace('\'', '"'), Answer(method, request.Replace('\'', '"')));
        }

        /// <summary>G32: the delivery stop reasons, DelFlag 0 only, by ID (BasePhoneInterface.GetDispatchStopReason).</summary>
        [Fact]
        public void GetDispatchStopReasonAnswersTheReasonsInUse()
        {
            host.Sql(db, "create table if not exists proj_dispatch_reason(ID int, Name nvarchar(50), Type int, Memo nvarchar(50), DelFlag int)");
            host.Sql(db, "insert into proj_dispatch_reason values(2, N'客户不在', 1, 'closed', 0), (1, 'Late', 2, '', 0), (3, 'Gone', 1, '', 1)");
            var reply = Reply("GetDispatchStopReason", new JObject { ["DBName"] = db, ["Cust_Code"] = "ERPA8Top_98_3" });
            Assert.Equal("0", (string)reply["ResultCode"]);
            Assert.Equal("[{'ID':1,'Name':'Late','Type':2,'Memo':'','DelFlag':0},{'ID':2,'Name':'客户不在','Type':1,'Memo':'closed','DelFlag':0}]".Replace('\'', '"'),
                reply["ResultData"].ToString(Formatting.None));
        }

        /// <summary>G02: the ids of the app versions, newest first (TestVersion reads jxc_system_version of the database E_Type names); one short id has no leading comma.</summary>
        [Theory]
        [InlineData("(4, '1.0', 'v1', 'a.apk', '', '', '2024-01-01'), (7, '2.0', 'v2', 'b.apk', '', '', '2024-02-01')", "7,4")]
        [InlineData("(5, '1.0', 'v1', 'a.apk', '', '', '2024-01-01')", "5")]
        public void TestVersionAnswersTheVersionIdsNewestFirst(string rows, string expected)
        {
            host.Sql(db, "create table if not exists jxc_system_version(id int, VersionCode nvarchar(20), VersionName nvarchar(50), FilePath nvarchar(100), UpdateMemo nvarchar(100), Configer nvarchar(50), CreateTime datetime)");
            host.Sql(db, "insert into jxc_system_version values" + rows);
            var reply = Reply("TestVersion", new JObject { ["E_Type"] = db });
            Assert.Equal("true", (string)reply["State"]);
            Assert.Equal(expected, (string)reply["Data"]);
        }

        /// <summary>
        /// G04: the count of a user's notices (ZT_CleverNoticeHis): type 1 counts CleverType 1 and 2,
        /// type 2 counts CleverType 3, isread narrows to read or unread, no type counts all of the user's.
        /// </summary>
        [Theory]
        [InlineData("1", null, 2)]
        [InlineData("2", null, 1)]
        [InlineData("1", "0", 1)]
        [InlineData("", null, 3)]
        public void GetNoticeMessageCountCountsTheUsersNoticesOfTheType(string type, string isread, int expected)
        {
            host.Sql(db, "create table if not exists ZT_CleverNoticeHis(BillNo int, userid nvarchar(50), CleverType int, isread int)");
            host.Sql(db, "insert into ZT_CleverNoticeHis values(1, 'u1', 1, 0), (2, 'u1', 2, 1), (3, 'u1', 3, 0), (4, 'u2', 1, 0)");
            var reply = Reply("GetNoticeMessageCount", new JObject { ["DBName"] = db, ["userid"] = "u1", ["type"] = type, ["isread"] = isread });
            Assert.Equal(expected, (int)reply["ResultData"][0]["NoticeCount"]);
        }

        /// <summary>G05: the operators (wlt_user of MdbName), ten to a page, newest id first: the first page, and the page PageIndex names.</summary>
        [Fact]
        public void GetWltUserAnswersTheOperatorsPageByPageNewestFirst()
        {
            host.Sql(db, "create table if not exists wlt_user(id int, name nvarchar(50))");
            host.Sql(db, "insert into wlt_user values" + string.Join(", ", Enumerable.Range(1, 12).Select(i => "(" + i + ", 'op')")));
            var first = JArray.Parse(Answer("GetWltUser", new JObject { ["MdbName"] = db }.ToString(Formatting.None)));
            var second = JArray.Parse(Answer("GetWltUser", new JObject { ["MdbName"] = db, ["PageIndex"] = "2" }.ToString(Formatting.None)));
            Assert.Equal(new[] { 12, 11, 10, 9, 8, 7, 6, 5, 4, 3 }, first.Select(r => (int)r["id"]));
            Assert.Equal(new[] { 2, 1 }, second.Select(r => (int)r["id"]));
        }

        /// <summary>G04: the company notices a user sees, newest first (BasePhoneInterface.ManageNoticeGetList, ZT_CleverNotice).</summary>
        [Fact]
        public void GetComNoticeAnswersTheUsersNoticesNewestFirst()
        {
            host.Sql(db, "create table if not exists ZT_CleverNotice(BillNo int, LayoutFlag int, UserID nvarchar(50), CleverType nvarchar(5), BillDate datetime)");
            host.Sql(db, "insert into ZT_CleverNotice values(1, 1, 'u1', '1', '2024-01-01'), (2, 1, 'u1', '1', '2024-02-01'), (3, 0, 'u1', '1', '2024-03-01'), (4, 1, 'u2', '1', '2024-03-01'), (5, 1, 'u1', '2', '2024-03-01')");
            var reply = Reply("GetComNotice", new JObject { ["DBName"] = db, ["type"] = "1", ["userid"] = "u1", ["noticetype"] = "1", ["VersionNumber"] = "7", ["ApkVersion"] = "7" });
            Assert.Equal(new[] { 2, 1 }, reply["ResultData"].Select(r => (int)r["BillNo"]));
        }

        /// <summary>G04: a user's notice is marked read, the user's others and other users' left (BasePhoneInterface.NoticeRead, ZT_CleverNoticeHis).</summary>
        [Fact]
        public void NoticeReadMarksTheUsersNoticeRead()
        {
            host.Sql(db, "create table if not exists ZT_CleverNoticeHis(noticeid nvarchar(10), userid nvarchar(50), isread int)");
            host.Sql(db, "insert into ZT_CleverNoticeHis values('1', 'u1', 0), ('2', 'u1', 0), ('1', 'u2', 0)");
            var reply = Reply("NoticeRead", new JObject { ["DBName"] = db, ["userid"] = "u1", ["noticeid"] = "1" });
            Assert.True((bool)reply["ResultData"]);
            Assert.Equal("1,0,0", host.Query(db, "select group_concat(isread) from (select isread from ZT_CleverNoticeHis order by userid, noticeid)"));
        }

        /// <summary>G07: the images of the products named in TypeID, a list split on commas (T_DocumentsClass).</summary>
        [Fact]
        public void GetPTypeImageListAnswersTheImagesOfTheNamedProducts()
        {
            host.Sql(db, "create table if not exists T_DocumentsClass(TypeID nvarchar(50), ImageUrl nvarchar(100))");
            host.Sql(db, "insert into T_DocumentsClass values('p1', 'a.jpg'), ('p2', 'b.jpg'), ('p3', 'c.jpg')");
            var reply = Reply("GetPTypeImageList", new JObject { ["DbName"] = db, ["VersionNumber"] = "7.3", ["ApkVersion"] = "7.3", ["TypeID"] = "p1,p3" });
            Assert.Equal("[{'TypeID':'p1','ImageUrl':'a.jpg'},{'TypeID':'p3','ImageUrl':'c.jpg'}]".Replace('\'', '"'), reply["ResultData"].ToString(Formatting.None));
        }

        /// <summary>G07: a request that names no product gets no images (the piece's own quoting helper reads a missing TypeID as empty).</summary>
        [Fact]
        public void GetPTypeImageListAnswersNoImagesWhenNoProductIsNamed()
        {
            host.Sql(db, "create table if not exists T_DocumentsClass(TypeID nvarchar(50), ImageUrl nvarchar(100))");
            host.Sql(db, "insert into T_DocumentsClass values('p1', 'a.jpg')");
            var reply = Reply("GetPTypeImageList", new JObject { ["DbName"] = db, ["VersionNumber"] = "7.3", ["ApkVersion"] = "7.3" });
            Assert.Equal("[]", reply["ResultData"].ToString(Formatting.None));
        }

        /// <summary>
        /// G09: a customer memo is written to T_BillRelation as it was sent, quotes included.
        /// </summary>
        [Theory]
        [InlineData("call back monday")]
        [InlineData("call O'Neil")]
        public void InsertBTypeNoteStoresTheMemo(string comment)
        {
            host.Sql(db, "create table if not exists T_BillRelation(BTypeID nvarchar(50), SuboptypeID nvarchar(50), OpPersonID nvarchar(50), SaveDate datetime, BPersonID nvarchar(50), Comment nvarchar(200), BeginTime nvarchar(50), IfFinished int)");
            var reply = Reply("InsertBTypeNote", new JObject
            {
                ["DbName"] = db, ["EDITIONNAME"] = "ERPA8Top_98_3", ["BTypeID"] = "b1", ["SubOpTypeID"] = "s1",
                ["OpPersonID"] = "op1", ["BPersonID"] = "bp1", ["Comment"] = comment, ["BeginTime"] = "2024-05-01",
            });
            Assert.Equal("0", (string)reply["ResultData"]);
            Assert.Equal(comment, host.Query(db, "select Comment from T_BillRelation where BTypeID = 'b1' and OpPersonID = 'op1' and IfFinished = 0"));
        }

        /// <summary>G09: finishing a customer memo closes the customer's open memo under the user and the remark (BasePhoneInterface.FinishData on the installation's database).</summary>
        [Fact]
        public void FinishBTypeNoteClosesTheCustomersMemo()
        {
            string customer = "b" + db;
            host.Sql("TESTDB", "create table if not exists T_BillRelation(BTypeID nvarchar(50), SuboptypeID nvarchar(50), OpPersonID nvarchar(50), SaveDate datetime, BPersonID nvarchar(50), Comment nvarchar(200), BeginTime nvarchar(50), IfFinished int, EndPersonID nvarchar(50), EndTime datetime, EndComment nvarchar(200))");
            host.Sql("TESTDB", "insert into T_BillRelation(BTypeID, IfFinished) values('" + customer + "', 0)");
            var reply = Reply("FinishBTypeNote", new JObject { ["BTypeRemarkID"] = customer, ["VisitLetterCode"] = "op9", ["BremarkAddress"] = "met the buyer" });
            Assert.True((bool)reply["ResultData"]);
            Assert.Equal("1 op9 met the buyer", host.Query("TESTDB", "select IfFinished || ' ' || EndPersonID || ' ' || EndComment from T_BillRelation where BTypeID = '" + customer + "'"));
        }

        /// <summary>
        /// G23: a customer's prepayments per brand of one company (TrackYS), called-off rows left out,
        /// no brand counted as the phone/PAD brand, smallest amount first.
        /// </summary>
        [Fact]
        public void GetBTypeBrandYSTotalSumsTheCustomersPrepaymentsPerBrand()
        {
            host.Sql(db, "create table if not exists TrackYS(Btypeid nvarchar(50), BrandType nvarchar(50), Num int, Amount numeric(18,2), CallState nvarchar(10), companyid nvarchar(50))");
            host.Sql(db, "insert into TrackYS values('b1', 'Acme', 2, 10.5, '0', 'c1'), ('b1', 'Acme', 1, 4.5, '0', 'c1'), ('b1', NULL, 3, 7, '0', 'c1'), ('b1', 'Zed', 5, 100, '1', 'c1'), ('b2', 'Acme', 9, 9, '0', 'c1'), ('b1', 'Acme', 9, 9, '0', 'c2')");
            var rows = JArray.Parse(Answer("GetBTypeBrandYSTotal", new JObject { ["DbName"] = db, ["CompanyID"] = "c1", ["BTypeID"] = "b1", ["Orgid"] = Guid.NewGuid() }.ToString(Formatting.None)));
            Assert.Equal(2, rows.Count);
            Assert.Equal("手机/PAD", (string)rows[0]["BrandType"]);
            Assert.Equal(new[] { 3m, 7m }, new[] { (decimal)rows[0]["Num"], (decimal)rows[0]["Amount"] });
            Assert.Equal("Acme", (string)rows[1]["BrandType"]);
            Assert.Equal(new[] { 3m, 15m }, new[] { (decimal)rows[1]["Num"], (decimal)rows[1]["Amount"] });
        }

        /// <summary>G16, G17: the order-call and check-fill lists, which no edition computes, fail naming the member.</summary>
        [Theory]
        [InlineData("GetOrderCallList", "GetOrderCallListData")]
        [InlineData("GetCheckFillBillList", "GetCheckFillBillList")]
        [InlineData("GetCheckFillBillDetail", "GetCheckFillBillDetail")]
        public void TheListsNoEditionComputesFailNamingTheMember(string method, string member)
        {
            Assert.Equal("error: ERPA8Top_98_3." + member + ": no edition of the phone interface implements this member.", Answer(method, "{\"IntPageIndex\":\"1\"}"));
        }

        /// <summary>G17: a member card's recharges, newest first, called-off ones left out (ERPA8Top_98_3.GetVipCardRecharge on the installation's database).</summary>
        [Fact]
        public void GetVipCardRechargeAnswersTheCardsRecharges()
        {
            string card = "V" + db;
            host.Sql("TESTDB", "create table if not exists BRAND1(ZDATE datetime, INUM nvarchar(20), ZNAME nvarchar(20), ZMONEY numeric(18,2), PARENTID nvarchar(20), ZBRANCH int, UNUSED int)");
            host.Sql("TESTDB", "create table if not exists SALAPROVIDE1(INDEXID nvarchar(20), NAME nvarchar(20), IDNO nvarchar(20))");
            host.Sql("TESTDB", "create table if not exists DEPARTMENT1(INDEXID int, NAME nvarchar(20))");
            host.Sql("TESTDB", "insert into SALAPROVIDE1 values('" + db + "', 'Ann', '" + card + "'); insert into DEPARTMENT1 values(5, 'Shop')");
            host.Sql("TESTDB", "insert into BRAND1 values('2024-03-02', 'R1', 'cash', 50, '" + db + "', 5, 0), ('2024-03-05', 'R2', 'card', 20, '" + db + "', 5, 0), ('2024-03-06', 'R3', 'cash', 9, '" + db + "', 5, 1)");
            var rows = Reply("GetVipCardRecharge", new JObject { ["Barcode"] = card })["ResultData"];
            Assert.Equal(new[] { "R2 2024-03-05 card 20 Ann Shop", "R1 2024-03-02 cash 50 Ann Shop" }, rows.Select(r => string.Join(" ", r["RechargeNumber"], r["VipCardRechargeDate"], r["VipCardRechargeWay"], (decimal)r["VipCardRechargeMoney"], r["VipCardCustomerName"], r["VipCardRechargeDepartment"])));
        }

        /// <summary>G17: a new member card gets the first unused batch card number of its type (IxreDex_12_0.InsertVipCard, sztsetnouse).</summary>
        [Fact]
        public void InsertVipCardAnswersTheFirstUnusedBatchCardNumber()
        {
            host.Sql(db, "create table if not exists sztsetnouse(BatchCardNo nvarchar(20), isuse nvarchar(5), IDCardType nvarchar(20), Paystate nvarchar(20))");
            host.Sql(db, "insert into sztsetnouse values('C-78', 'Y', '1990-01-01 00:00:00', '138'), ('C-77', 'N', '1990-01-01 00:00:00', '138'), ('C-79', 'N', '1990-01-01 00:00:00', '139')");
            string codeWord = string.Concat(Encoding.UTF8.GetBytes(db).Select(b => b.ToString("x2")));
            var parameters = new JObject { ["DbName"] = db, ["EditionName"] = "IxreDex_12_0", ["BelratorValue"] = "{\"Birthday\":\"1990-01-01\",\"TelNo\":\"138\"}", ["CodeWord"] = codeWord };
            Assert.Equal("\"C-77\"", Answer("InsertVipCard", parameters));
        }

        /// <summary>
        /// Jobs that now run the first commit's member (joined from the name the caller wrote) and
        /// stop where that member's SQL is hidden text or calls an ERP procedure the stand-in lacks.
        /// </summary>
        [Theory]
        [InlineData("GetMoneyBillImage", "{}", "error: StringResources: no entry 5654747")]
        [InlineData("GetMySubmitMoneyBillList", "{}", "error: StringResources: no entry 22585")]
        [InlineData("SubmitExchangePrizeBill", "{'cid':29}", "error: StringResources: no entry 5662468")]
        [InlineData("GetGoodsNumber", "{'agencyID':'','comodityCode':''}", "error: IntConstants: no entry 253432")]
        [InlineData("GetSaleTopDataList", "{'DbName':'TESTDB','Cmode':'SL'}", "error: Could not find stored procedure 'buildCube'.")]
        [InlineData("GetAudit", "{}", "{\"State\":\"false\",\"Code\":1,\"Message\":\"权限验证失败\"}")]
        public void JoinedJobsRunTheFirstCommitsMember(string method, string request, string expected)
        {
            Assert.StartsWith(expected, Answer(method, request.Replace('\'', '"')));
        }

        [Fact]
        public void GetZTDataRefusesTheWithdrawnCodeWord()
        {
            Assert.Equal("\"error\"", Answer("GetZTData", new JObject { ["CodeWord"] = "WAED" }));
        }

        [Fact]
        public void InsertVipCardRefusesACodeWordThatDoesNotSpellTheDatabase()
        {
            var parameters = new JObject { ["DbName"] = "a", ["EditionName"] = "e", ["BelratorValue"] = "{}", ["CodeWord"] = "62" };
            Assert.Equal("\"ProExist\"", Answer("InsertVipCard", parameters));
        }
    }
}
