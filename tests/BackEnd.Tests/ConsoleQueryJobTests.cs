/*
 * Calls controller actions on the started host as a browser would, after seeding tables through
 * host.Sql in the account-set databases (TESTDB, CARDDB, WLTMAIN, A2008). Each test checks the
 * reply text or JSON and then reads stored rows back with host.Query. Tables are made with "create
 * table if not exists" and are not dropped, so rows from other tests and runs stay. Keys made by
 * Unique or Random keep those leftover rows from matching. Tests that need another account set or
 * edition sign in a second Browser with an edited copy of Browser.Login.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the web console's DataQuery and RALMEVELManage controllers, called as the browser
    /// calls them on the started host, signed in as the test user (account set TESTDB).
    /// </summary>
    [Collection("host")]
    public class ConsoleQueryJobTests
    {
        private readonly HostFixture host;
        private readonly Browser browser;

        public ConsoleQueryJobTests(HostFixture host)
        {
            this.host = host;
            // xUnit builds a new instance of the class for each test, so every test signs in again
            // with its own Browser.
            browser = new Browser(host).SignIn();
        }

        private string Read(string path)
        {
            // Disposes the response once the body is read; .Result blocks until the whole body has
            // arrived.
            using (var r = browser.Get(path)) return r.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// Keeps the first 8 hex digits of a new Guid, e.g. "cqj-b" becomes "cqj-b3f2a9c1d", so
        /// rows left in the persistent tables by earlier runs never share the key.
        /// </summary>
        private static string Unique(string prefix) { return prefix + Guid.NewGuid().ToString("N").Substring(0, 8); }

        private static string Form(params string[] pairs)
        {
            // Pairs are read as name, value, name, value; only values are escaped, e.g. Form("id",
            // "a b", "num", "x") gives "id=a%20b&num=x". With an odd count the last name is
            // dropped.
            return string.Join("&", Enumerable.Range(0, pairs.Length / 2).Select(i => pairs[2 * i] + "=" + Uri.EscapeDataString(pairs[2 * i + 1])));
        }

        // DataQuery 1: the lines of a customer-card bill.
        [Fact]
        public void GetDetails1ListsTheLinesOfACustomerCardBill()
        {
            string bill = Unique("cqj-b");
            host.Sql("TESTDB", "create table if not exists best_advice(BillNumber nvarchar(50), FullName nvarchar(50))");
            // The second row has another bill number; Assert.Single fails if the query returns it
            // too.
            host.Sql("TESTDB", "insert into best_advice values('" + bill + "', 'Probe Card Co'), ('other', 'Other Co')");
            var list = (JArray)JObject.Parse(Read("DataQuery/GetDetails1?billnumberid=" + bill))["list"];
            Assert.Equal("Probe Card Co", (string)Assert.Single(list)["FullName"]);
        }

        // DataQuery 2: the customer-card statistics of ERPA8Top_98_3 on a first run (an account set without best_advice)
        // make best_advice from data_crm_badvice and count its cards.
        [Fact]
        public void GetCustomerCardStat1CountsTheCardsOnAFirstRun()
        {
            var card = new Browser(host);
            // Swapping TESTDB for CARDDB in the login form signs this Browser in to the CARDDB
            // account set; the shared browser stays on TESTDB.
            card.Post("Login/FormsAuthen", Browser.Login.Replace("TESTDB", "CARDDB"));
            host.Sql("CARDDB", "create table if not exists data_crm_badvice(FullName nvarchar(50), 开通 int, stat nvarchar(50), 申请日时 datetime, 终止附属服务日 datetime)");
            host.Sql("CARDDB", "insert into data_crm_badvice values('Card One', 1, '0', null, null), ('Card Two', 0, '1', null, null)");
            // These tables are created empty, so the statistics query finds every table it reads
            // besides data_crm_badvice.
            foreach (string table in new[] { "advice(typeBill nvarchar(10), carrymoney money, countries nvarchar(10), should nvarchar(10))", "unpaidadvice(id int)", "nottimelyadvice(id int)", "totalbono(FullName nvarchar(50), iWSales int)" })
                host.Sql("CARDDB", "create table if not exists " + table);
            using (var r = card.Get("DataQuery/GetCustomerCardStat1"))
            {
                var list = (JArray)JObject.Parse(r.Content.ReadAsStringAsync().Result)["list"];
                // The (string) cast turns a JSON number 2 into "2" as well, so the count passes
                // whether it comes back as a number or a string.
                Assert.Equal("2", (string)list.Single(row => (int)row["Cx"] == 1)["统计数值1"]);
            }
        }

        // DataQuery 3: cancelling an image deletion marks the customer's flagged images -1.
        [Fact]
        public void CancelDelUploadImagesUnflagsTheCustomersImages()
        {
            // Next's upper bound is exclusive, so the customer number is 100000 to 999998; the
            // request passes this number, not the customer code.
            int sno = new Random().Next(100000, 999999);
            string code = Unique("cqj-c");
            host.Sql("WLTMAIN", "create table if not exists TCustomer(sno int, Code nvarchar(50), ComCode nvarchar(50))");
            host.Sql("WLTMAIN", "create table if not exists TSalBIUGImges(nos int, cusCode nvarchar(50), Cac027 nvarchar(10), Cac028 nvarchar(10))");
            host.Sql("WLTMAIN", "insert into TCustomer values(" + sno + ", '" + code + "', 'X')");
            host.Sql("WLTMAIN", "insert into TSalBIUGImges values(1, '" + code + "', '0', '8')");
            // The image row starts with Cac028 '8', so reading '-1' afterwards shows that the
            // action changed it.
            Assert.Contains("\"Code\":1", Read("DataQuery/CancelDelUploadImages?Code=" + sno));
            Assert.Equal("-1", host.Query("WLTMAIN", "select Cac028 from TSalBIUGImges where cusCode = '" + code + "'"));
        }

        [Fact]
        public void TheImageDeletionReviewSendsAVisitorWhoIsNotSignedInToTheLogin()
        {
            // This Browser never signs in. The 302 status can only be seen because the Browser
            // does not follow the redirect itself.
            using (var r = new Browser(host).Get("DataQuery/CancelDelUploadImages?Code=1"))
            {
                // The redirect shows that the action needs a signed-in user.
                Assert.Equal(HttpStatusCode.Found, r.StatusCode);
                Assert.Equal("/Login/V_Login", r.Headers.Location.OriginalString);
            }
        }

        // DataQuery 4: the user totals of the data board, by the roles each Type names.
        [Fact]
        public void GetTotalCountCountsTheUsersOfTheRolesItsTypeNames()
        {
            host.Sql("TESTDB", "create table if not exists SysUsers(UserID nvarchar(50), UserRoleType nvarchar(50))");
            string[] types = { "1", "2", "3", "4" };
            // One request per Type; each reply's Content must be an integer.
            Func<int[]> counts = () => types.Select(t => (int)JObject.Parse(Read("DataQuery/GetTotalCount?Type=" + t))["Content"]).ToArray();
            int[] before = counts();
            // Counting before and after and subtracting cancels out users left by other tests or
            // runs. The three new users hold the roles 总代, 代办 and 店员.
            host.Sql("TESTDB", "insert into SysUsers values('" + Unique("cqj-u") + "', '总代'), ('" + Unique("cqj-u") + "', '代办'), ('" + Unique("cqj-u") + "', '店员')");
            // Zip gives after minus before per Type: Type 1 counts two of the three roles, Types 2
            // and 3 one each, and Type 4 none.
            Assert.Equal(new[] { 2, 1, 1, 0 }, counts().Zip(before, (a, b) => a - b));
        }

        // DataQuery 5: the dispatch mode is the default node of the approval step in state 10.
        [Fact]
        public void GetDispatchModeAnswersTheDefaultNodeOfState10()
        {
            host.Sql("TESTDB", "create table if not exists Web_ShApproval(Node_Default nvarchar(50), Node_OnState nvarchar(10))");
            // Only the row in state '10' may be answered; the other row is there to be skipped.
            host.Sql("TESTDB", "insert into Web_ShApproval values('cqj-other', '9'), ('cqj-mode', '10')");
            // The reply is a JSON string, so the quotes are part of the expected text.
            Assert.Equal("\"cqj-mode\"", browser.Post("DataQuery/GetDispatchMode", ""));
        }

        [Theory]
        [InlineData("DataQuery/GetWltQuariMexByBillBackEntryData", "BillCode=%20&Page=1&PageSize=10", "{\"flag\":true,\"filecontent\":\"无数据！\"}")]
        [InlineData("DataQuery/GetWltQuariMexByBillBackEntry", "billCode=%20", "{\"filename\":\"无数据！\",\"filecontent\":\"无数据！\"}")]
        public void TheReturnBillLookupsAnswerNoDataForABlankBillCode(string path, string form, string expected)
        {
            // "%20" makes the bill code a single space. The whole reply is compared, so key order
            // and spelling matter as well as the flag.
            Assert.Equal(expected, browser.Post(path, form));
        }

        // DataQuery 5: fetching the logistics again (receipt status, return bill) stops at DeliveryBLL.UpdateBsData, whose body is not in this repository.
        [Theory]
        [InlineData("DataQuery/UpdatelGathering", "sysID=5&bsGatheringStatus=2", "{\"state\":false,\"msg\":\"DeliveryBLL.UpdateBsData: what the 审批流程 step runs is not in this repository\"}")]
        [InlineData("DataQuery/GetWltQuariMexByBillBackEntry", "billCode=RB-7", "{\"flag\":false,\"filename\":\"DeliveryBLL.UpdateBsData: what the 重新获取物流数据 step runs is not in this repository\"}")]
        public void FetchingTheLogisticsAgainStopsAtUpdateBsData(string path, string form, string expected)
        {
            // The full reply text is compared, including the message of the step it stops at.
            Assert.Equal(expected, browser.Post(path, form));
        }

        // DataQuery 5: the circulation list reads the user's dispatch mode before it runs its procedure (not in this repository).
        [Fact]
        public void TheCirculationListReadsTheDispatchModeBeforeItsProcedure()
        {
            // The table is left empty; the assertion only passes once the request gets past that
            // read to the procedure call, whose absence SQL Server-style error text reports.
            host.Sql("TESTDB", "create table if not exists wltCalculateFormula(TypeName nvarchar(50), [Value] nvarchar(50))");
            Assert.Contains("Could not find stored procedure '[wltWormByCirculationData]'", browser.Post("DataQuery/GetWltQuariMexByCirculationData", "PageSize=10&Page=1"));
        }

        // DataQuery 5: ERPA8Top_98_3's purchase-order gathering runs ElvaRex_3's query, which stops at a value not in this repository.
        [Fact]
        public void TheBuyOrderGatheringRunsTheSiblingEditionsQuery()
        {
            // The whole JSON reply, state and message, must match exactly.
            Assert.Equal("{\"state\":false,\"msg\":\"DBPublicService.GetDBName: the value is not in this repository.\"}",
                browser.Post("DataQuery/GetWltQuariMexByBuyOrderGathering", "ktypeID=1&stypeID=1&page=1&pageSize=10"));
        }

        // DataQuery 6: the register list shows every registration with its edition's name.
        [Fact]
        public void GetRegisterInfoListsTheRegistrationsWithTheirEditionNames()
        {
            // Random id in 100000 to 999998 picks out this registration among rows left by earlier
            // runs.
            int id = new Random().Next(100000, 999999);
            host.Sql("WLTMAIN", "create table if not exists web_registinfo(id int, EDITION nvarchar(50), SOFTWARE nvarchar(50))");
            host.Sql("WLTMAIN", "create table if not exists web_editionandmartket(CODE nvarchar(50), NAME nvarchar(50), EDITIONNAME nvarchar(50))");
            // The registration's EDITION holds the edition code 'cqj-e<id>', which matches the
            // CODE of the edition row inserted next.
            host.Sql("WLTMAIN", "insert into web_registinfo values(" + id + ", 'cqj-e" + id + "', 'none')");
            host.Sql("WLTMAIN", "insert into web_editionandmartket values('cqj-e" + id + "', 'Probe Edition', '')");
            var rows = (JArray)JObject.Parse(Read("DataQuery/GetRegisterInfo"))["data"];
            // The listed EDITION must be the edition's NAME, not the stored code.
            Assert.Equal("Probe Edition", (string)rows.Single(r => (int)r["id"] == id)["EDITION"]);
        }

        // DataQuery 6 (licence): the data-board trial stays over; nothing here may make it pass.
        [Fact]
        public void TheDataBoardTrialCountsAsExpired()
        {
            // Only the exact body "true" passes.
            Assert.Equal("true", Read("DataQuery/TrialPeriodExpired?ProductCode=P1"));
        }

        // RALMEVELManage 1: the bill user fields are shown only for the query-success marker.
        [Theory]
        [InlineData("查询成功", "{\"StatusCode\":0,\"Message\":\"查询成功\"}")]
        [InlineData("2024-01-01", "{\"StatusCode\":1,\"Message\":\"无权查看\"}")]
        public void GetDifBillUserFieldAnswersByItsMarker(string fromDate, string expected)
        {
            // Uri.EscapeDataString sends the Chinese marker as UTF-8 percent escapes. Only that
            // exact marker answers StatusCode 0; a date answers 1 with 无权查看.
            Assert.Equal(expected, Read("RALMEVELManage/GetDifBillUserField?fromDate=" + Uri.EscapeDataString(fromDate)));
        }

        // RALMEVELManage 1b: the use check of a delivery area runs its IF EXISTS … BEGIN … END ELSE batch on the bills,
        // then stops at the product-line type name it reads from appSettings, which Web.config does not set.
        [Fact]
        public void IfUseBtypeAreaRunsItsBillCheckUpToTheUnsetProductLineSetting()
        {
            host.Sql("TESTDB", "create table if not exists T59_BillInfo(f60Channel nvarchar(50), f60FactoryID nvarchar(50))");
            // The type id is put in both columns, so the bill check finds a match on either one.
            host.Sql("TESTDB", "insert into T59_BillInfo values('cqj-area', 'cqj-area')");
            using (var r = browser.Get("RALMEVELManage/IfUseBtypeArea?PageType=151&typeid=cqj-area"))
            {
                // The unset setting ends the request with a 500 error page.
                Assert.Equal(HttpStatusCode.InternalServerError, r.StatusCode);
                // The error page HTML-encodes the message (its quotes among them), so it is
                // decoded before the text is searched.
                Assert.Contains("appSettings key 'T60_BaseProductLineName' is not set", WebUtility.HtmlDecode(r.Content.ReadAsStringAsync().Result));
            }
        }

        // RALMEVELManage 2: the dispatch image setting is the first row of Belrator_Dispatch_Table by IID.
        [Fact]
        public void GetDispatchImageSettingAnswersTheFirstSettingRow()
        {
            host.Sql("TESTDB", "create table if not exists Belrator_Dispatch_Table(IID int, IMAGE_SETTING nvarchar(50))");
            // The rows go in with IID 2 first, so getting 'cqj-first' shows the answer is ordered
            // by IID and not by insertion. RecordCount 1 shows only one row is returned.
            host.Sql("TESTDB", "insert into Belrator_Dispatch_Table values(2, 'cqj-second'), (1, 'cqj-first')");
            Assert.Equal("{\"ResultCode\":200,\"Data\":[{\"IID\":1,\"IMAGE_SETTING\":\"cqj-first\"}],\"RecordCount\":1}",
                Read("RALMEVELManage/GetDispatchImageSetting"));
        }

        // RALMEVELManage 3: setting a producer renames the prototype ("o"); the other answers say why nothing changed.
        [Fact]
        public void SetProducerRenamesThePrototype()
        {
            string id = Unique("cqj-p");
            host.Sql("TESTDB", "create table if not exists Prototype(OrganizationtypeID nvarchar(50), prototypename nvarchar(50), fullname nvarchar(50), fastsequence nvarchar(50))");
            host.Sql("TESTDB", "insert into Prototype values('" + id + "', 'old', 'old', 'old')");
            // Each call posts a form; "o" is the success answer for an id that has a Prototype
            // row.
            Assert.Equal("o", browser.Post("RALMEVELManage/SetProducer", Form("id", id, "num", "Probe Maker")));
            Assert.Equal("Probe Maker", host.Query("TESTDB", "select fullname from Prototype where OrganizationtypeID = '" + id + "'"));
            // A fresh Unique id has no row, so nothing is updated and the answer is 修改失败.
            Assert.Equal("修改失败", browser.Post("RALMEVELManage/SetProducer", Form("id", Unique("cqj-none"), "num", "x")));
            // With num missing, the action answers 参数错误.
            Assert.Equal("参数错误", browser.Post("RALMEVELManage/SetProducer", Form("id", id)));
        }

        // RALMEVELManage 4: an edit of a vehicle type needs ParentVINCode, KXH and SESC 1; past the
        // check it reaches the edition's vehicle-type statement, whose text is hidden (FAIL).
        [Theory]
        [InlineData("ParentVINCode=V1&KXH=K1&SESC=2", "{\"success\":false,\"msg\":\"修改信息有误\",\"data\":\"FORBID\"}")]
        [InlineData("KXH=K1&SESC=1", "{\"success\":false,\"msg\":\"修改信息有误\",\"data\":\"FORBID\"}")]
        [InlineData("ParentVINCode=V1&KXH=K1&SESC=1", "{\"success\":false,\"msg\":\"修改失败\",\"data\":\"FAIL\"}")]
        public void SetBelrator_StockExtendInfoChecksTheEdit(string form, string expected)
        {
            // Each expected answer comes wrapped in a CString object. SESC 2 or a missing
            // ParentVINCode fail the check (FORBID); only the third case gets past it.
            Assert.Equal("{\"CString\":" + expected + "}", browser.Post("RALMEVELManage/SetBelrator_StockExtendInfo", form));
        }

        // RALMEVELManage 5: a customer that has an address resolution gets its new longitude.
        [Fact]
        public void SingleAddressResolutionUpdatesAnExistingResolution()
        {
            int id = new Random().Next(100000, 999999);
            host.Sql("TESTDB", "create table if not exists t_resolutionaddress(BTypeID nvarchar(50), SDID int, Longitude nvarchar(50), Latitude nvarchar(50))");
            // The same number goes in as the text BTypeID and the integer SDID; the request sends
            // it as HalfSingleBuilt and the read-back looks it up by SDID.
            host.Sql("TESTDB", "insert into t_resolutionaddress values('" + id + "', " + id + ", '0', '0')");
            Assert.Equal("\"地址解析保存成功！\"", browser.Post("RALMEVELManage/SingleAddressResolution", Form("HalfSingleBuilt", id.ToString(), "Longitude", "113.5", "Latitude", "22.1")));
            // Longitude is stored as nvarchar, so the comparison is against the text "113.5".
            Assert.Equal("113.5", host.Query("TESTDB", "select Longitude from t_resolutionaddress where SDID = " + id));
            // Without Latitude the action answers the incomplete-parameters message and does not
            // update.
            Assert.Equal("\"参数不完整，无法进行解析……\"", browser.Post("RALMEVELManage/SingleAddressResolution", Form("HalfSingleBuilt", id.ToString(), "Longitude", "1")));
        }

        // RALMEVELManage 5: a customer without an address resolution gets it on its own row of A2008's CUSTOMER_ADDRESS_RESOLUTION.
        [Fact]
        public void SingleAddressResolutionAddsTheResolutionOfThatCustomerOnly()
        {
            string id = Unique("cqj-b"), other = Unique("cqj-b");
            // The table exists but has no row for these new Unique ids, so the action goes the
            // no-resolution way and writes to A2008.
            host.Sql("TESTDB", "create table if not exists t_resolutionaddress(BTypeID nvarchar(50), SDID int, Longitude nvarchar(50), Latitude nvarchar(50))");
            host.Sql("A2008", "create table if not exists CUSTOMER_ADDRESS_RESOLUTION(btypeid nvarchar(50), fEMP_ID nvarchar(50), fX nvarchar(50), fY nvarchar(50), fDate_in nvarchar(50))");
            // The other customer's fX 'kept' must survive; that shows the update is limited to the
            // posted btypeid.
            host.Sql("A2008", "insert into CUSTOMER_ADDRESS_RESOLUTION(btypeid, fX) values('" + id + "', ''), ('" + other + "', 'kept')");
            Assert.Equal("\"地址解析保存成功！\"", browser.Post("RALMEVELManage/SingleAddressResolution", Form("HalfSingleBuilt", id, "Longitude", "113.5", "Latitude", "22.1")));
            Assert.Equal("113.5", host.Query("A2008", "select fX from CUSTOMER_ADDRESS_RESOLUTION where btypeid = '" + id + "'"));
            Assert.Equal("kept", host.Query("A2008", "select fX from CUSTOMER_ADDRESS_RESOLUTION where btypeid = '" + other + "'"));
        }

        // RALMEVELManage 6: adding the first child of a class (no SortCode under it yet).
        [Fact]
        public void AddBtypeClasssAddsTheFirstChildOfAClass()
        {
            string parent = Unique("cqj-p");
            // The same schema is written in DelBtypeClassDisablesTheClass. Whichever test runs
            // first creates the table, so the two definitions must stay identical.
            host.Sql("TESTDB", "create table if not exists Woollen_PMK_BasicType(TypeID nvarchar(50), ParentTypeID nvarchar(50), FullName nvarchar(50), UserCode nvarchar(50), SpellCode nvarchar(50), SortCode int, DisplayView int, Comment nvarchar(50), CreateDate datetime, EditDate datetime, Disabled nvarchar(1), [image] nvarchar(50), Grade int)");
            // A fresh Unique parent has no children, so no SortCode exists under it yet. The reply
            // must equal this fixed text.
            Assert.Equal("1406567", browser.Post("RALMEVELManage/AddBtypeClasss", Form("parentTypeID", parent, "fullName", "Child", "userCode", Unique("cqj-u"), "comment", "", "typeimg", "")));
            Assert.Equal("Child", host.Query("TESTDB", "select FullName from Woollen_PMK_BasicType where ParentTypeID = '" + parent + "'"));
        }

        // RALMEVELManage 5: removing resolved documents deletes the records of each customer listed.
        [Fact]
        public void RemoveResolutionDeletesTheRecordsOfTheListedCustomers()
        {
            // b has a quote inside it. The SQL seeds double it to '', while the request sends it
            // raw inside a JSON array.
            string a = Unique("cqj-r"), b = Unique("cqj-r'");
            host.Sql("TESTDB", "create table if not exists Belrator_BtypeExtend(BtypeID nvarchar(50))");
            // The third row, a plus "x", shares a's prefix and must not be deleted.
            host.Sql("TESTDB", "insert into Belrator_BtypeExtend values('" + a + "'), ('" + b.Replace("'", "''") + "'), ('" + a + "x')");
            // HalfSingleBuilt carries the JSON array text of the two ids, and the reply reports 2
            // deleted rows.
            Assert.Equal("\"删除成功行2条\"", browser.Post("RALMEVELManage/RemoveResolution", Form("HalfSingleBuilt", new JArray(a, b).ToString())));
            // One row remaining out of the three, the a+"x" row, shows that only exact BtypeID
            // matches were deleted.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select count(*) from Belrator_BtypeExtend where BtypeID in ('" + a + "', '" + b.Replace("'", "''") + "', '" + a + "x')")));
        }

        // RALMEVELManage 6: deleting a customer class disables it.
        [Fact]
        public void DelBtypeClassDisablesTheClass()
        {
            string id = Unique("cqj-t");
            host.Sql("TESTDB", "create table if not exists Woollen_PMK_BasicType(TypeID nvarchar(50), ParentTypeID nvarchar(50), FullName nvarchar(50), UserCode nvarchar(50), SpellCode nvarchar(50), SortCode int, DisplayView int, Comment nvarchar(50), CreateDate datetime, EditDate datetime, Disabled nvarchar(1), [image] nvarchar(50), Grade int)");
            // Columns not listed are NULL. Disabled starts as '0', so reading '1' afterwards shows
            // the action set it.
            host.Sql("TESTDB", "insert into Woollen_PMK_BasicType(TypeID, ParentTypeID, FullName, Disabled) values('" + id + "', '0', 'Probe Class', '0')");
            Assert.Equal("true", browser.Post("RALMEVELManage/DelBtypeClass", "typeID=" + id));
            Assert.Equal("1", host.Query("TESTDB", "select Disabled from Woollen_PMK_BasicType where TypeID = '" + id + "'"));
            // An id with no row answers "false".
            Assert.Equal("false", browser.Post("RALMEVELManage/DelBtypeClass", "typeID=" + Unique("cqj-none")));
        }

        // RALMEVELManage 6b: customer levels (Belrator_BTypeLeveal, the user's SQLite file under
        // Web.config's SQLitePath): an added level is listed under its parent.
        [Fact]
        public void AnAddedCustomerLevelIsListedUnderItsParent()
        {
            string parent = Unique("cqj-l");
            using (var db = new System.Data.SQLite.SQLiteConnection("Data Source=/tmp/backend/sqlite/TESTDB.db"))
            {
                // The folder is made before Open, because SQLite cannot create the database file
                // in a folder that does not exist.
                System.IO.Directory.CreateDirectory("/tmp/backend/sqlite");
                db.Open();
                // The columns have no declared types, as SQLite allows.
                foreach (var sql in new[] { "create table if not exists BTypeLeveal(TypeID, TypeCode, ParentID, TypeNo, FullName, SpellCode, Comment, DateTimeStamp, State, SortNo)", "create table if not exists BWorker(WorkerID, State)" })
                    using (var c = new System.Data.SQLite.SQLiteCommand(sql, db)) c.ExecuteNonQuery();
            }
            Assert.Equal("\"success\"", browser.Post("RALMEVELManage/AddBtypeLeveles", Form("parentTypeID", parent, "fullName", "Gold", "userCode", "G 1", "comment", "c")));
            // The reply is a JSON string that holds JSON, so it is parsed twice: once to get the
            // string, then as an object.
            var page = JObject.Parse((string)JToken.Parse(browser.Post("RALMEVELManage/GetBTypeLeveal", Form("pagesize", "10", "page", "0", "parID", parent))));
            Assert.Equal(1, (int)page["total"]);
            // The first level under a parent gets the parent's id followed by "001".
            Assert.Equal(parent + "001", (string)page["data"][0]["TypeID"]);
            // The space in userCode "G 1" is removed before it is stored as TypeNo.
            Assert.Equal("G1", (string)page["data"][0]["TypeNo"]);
        }

        // RALMEVELManage 6c: the data-collection engineers (tk_user): one is found by name, then deleted (dr 1).
        [Fact]
        public void AnEngineerIsFoundByNameThenDeleted()
        {
            string id = Unique("cqj-u");
            host.Sql("TESTDB", "create table if not exists tk_user(pk_user nvarchar(50), fullname nvarchar(50), loginname nvarchar(50), qq nvarchar(50), usercode nvarchar(50), picturepath nvarchar(50), phone nvarchar(50), remark nvarchar(50), dr int)");
            // Both rows carry the same full name, but the second has dr 1. Assert.Single then
            // shows that rows with dr 1 are left out of the list.
            host.Sql("TESTDB", "insert into tk_user(pk_user, fullname, loginname, usercode, dr) values('" + id + "', 'Eng " + id + "', 'l', 'u', 0), ('x" + id + "', 'Eng " + id + "', 'l', 'u', 1)");
            // The fullname filter is only the Unique id, while the stored name is "Eng <id>", so
            // the filter matches on part of the name. The reply is parsed twice, as in the level
            // test.
            var list = JObject.Parse((string)JToken.Parse(browser.Post("RALMEVELManage/GetCollectionInfoList", Form("fullname", id, "loginname", "", "usercode", "", "pagesize", "10", "page", "0"))));
            Assert.Equal(id, (string)Assert.Single((JArray)list["Rows"])["人员编码"]);
            Assert.Equal("\"success\"", browser.Post("RALMEVELManage/DeleteCollectionInfo", "ids=" + id));
            // The row is still there after the delete, with dr set to 1.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select dr from tk_user where pk_user = '" + id + "'")));
        }

        // RALMEVELManage 7: a report form is logged, under the error log when the engineer's login fails, without the password.
        [Theory]
        [InlineData("pw", "T_RALMEVEL_DATA_LOG")]
        [InlineData("wrong", "T_RALMEVEL_DATA_LOG_ERROR")]
        public void SaveReportFormsLogsTheReport(string password, string table)
        {
            // Unique ids keep both the login and the report text apart from leftover rows, so the
            // read-back can look the log row up by its report text.
            string login = Unique("cqj-e"), report = Unique("report-");
            host.Sql("TESTDB", "create table if not exists eng_user(LoginName nvarchar(50), Password nvarchar(50), status nvarchar(1))");
            host.Sql("TESTDB", "create table if not exists " + table + "(SJD_CWFWBG_JSON nvarchar(4000), LOGINNAME nvarchar(50), PASSWORD nvarchar(50), RECORDTIME datetime)");
            // The stored password is 'pw', so the "pw" case logs to the normal table and "wrong"
            // to the error table.
            host.Sql("TESTDB", "insert into eng_user values('" + login + "', 'pw', '1')");
            var body = new JObject { ["loginname"] = login, ["password"] = password, ["galaxisfinish"] = report };
            // The report goes as a JSON body, not a form.
            Assert.Equal("\"success\"", browser.Post("RALMEVELManage/SaveReportForms", body.ToString()));
            Assert.Equal(login, host.Query("TESTDB", "select LOGINNAME from " + table + " where SJD_CWFWBG_JSON = '" + report + "'"));
            // The PASSWORD column must not hold the password that was sent; NULL or any other
            // value passes.
            Assert.NotEqual(password, host.Query("TESTDB", "select PASSWORD from " + table + " where SJD_CWFWBG_JSON = '" + report + "'"));
        }

        // RALMEVELManage 8: when the payment platform does not answer, the account data says so with code 1.
        [Fact]
        public void GetGraspPayAccountDataReportsAPaymentPlatformThatDoesNotAnswer()
        {
            var reply = JObject.Parse(Read("RALMEVELManage/GetGraspPayAccountData?Business_ID=1&Date=2024-01-01&Pay_Type=-1&Status=-1&Page=1&PageSize=10"));
            Assert.Equal(1, (int)reply["Code"]);
            // Expects the service at that address to be unreachable while the tests run, and only
            // checks the start of the message.
            Assert.StartsWith("The service at http://127.0.0.1:8081/CATEGORY did not answer", (string)reply["Msg"]);
        }

        // RALMEVELManage 6c in edition ElvaRex_3 (View_ERP_Supplier_Sales): a phone filter keeps only the rows whose phone holds it.
        [Fact]
        public void TheCollectionInfoListOfEditionElvaRex3FiltersByPhone()
        {
            var elva = new Browser(host);
            // Replacing the edition name in the login form signs this Browser in under ElvaRex_3;
            // the account set stays TESTDB, where the view is seeded.
            elva.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "ElvaRex_3"));
            string id = Unique("cqj-s");
            host.Sql("TESTDB", "create table if not exists View_ERP_Supplier_Sales(AuthorName nvarchar(50), Tel nvarchar(50), Supplier_LinkTel nvarchar(50), SupplierAddress nvarchar(50))");
            // Both rows share the AuthorName matched by fullname; only the phone numbers differ.
            host.Sql("TESTDB", "insert into View_ERP_Supplier_Sales values('" + id + "', '5550001', '', ''), ('" + id + "', '7770001', '', '')");
            // The phone filter goes in the loginname field: "555" is part of the first row's Tel
            // only.
            var list = JObject.Parse((string)JToken.Parse(elva.Post("RALMEVELManage/GetCollectionInfoList", Form("fullname", id, "loginname", "555", "usercode", "", "pagesize", "10", "page", "0"))));
            Assert.Equal("5550001", (string)Assert.Single((JArray)list["Rows"])["Tel"]);
        }
    }
}
