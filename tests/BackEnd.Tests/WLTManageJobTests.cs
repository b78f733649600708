/*
 * Runs the WLTManage controller's endpoints end to end against the shared host. Each test first
 * creates or seeds tables in the database the endpoint reads (TESTDB, CloudPrintDB or WLTMAIN)
 * through host.Sql. It then posts form-encoded bodies through a signed-in Browser the way a page
 * would, and checks both the answer text and the resulting rows through host.Query. All tests
 * receive the same HostFixture through the "host" collection, so a table may already exist from an
 * earlier test. That is why tables are created with "if not exists" and why most seeded rows carry
 * a fresh NewId value, so each test's assertions match only its own rows. A few tests build a
 * second Browser, either never signed in to check what a visitor gets, or signed in under another
 * edition by rewriting the login body.
 */
using System;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the web console's WLTManageController, one per job group, called as the browser calls
    /// them on the started host with the test user signed in (ticket database TESTDB, account set 01,
    /// default connection WLTMAIN).
    /// </summary>
    [Collection("host")]
    public class WLTManageJobTests
    {
        /// <summary>
        /// Column list appended to two create statements, so vt_customer_lode and
        /// vt_customer_lode_his always get the same shape in the two tests that use them; whichever
        /// test runs first creates both.
        /// </summary>
        private const string CustomerLode = "(vcl_id nvarchar(50), vcl_config int, vcl_party_id_relation nvarchar(50), vcl_last_time_record nvarchar(50), vcl_last_time_visit nvarchar(50))";
        /// <summary>
        /// Gives the tests direct Sql and Query access to the named databases, bypassing the web
        /// layer, both to seed data and to verify what an endpoint wrote.
        /// </summary>
        private readonly HostFixture host;
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with its own freshly
        /// signed-in browser while the host itself is shared.
        /// </summary>
        private readonly Browser browser;

        public WLTManageJobTests(HostFixture host)
        {
            this.host = host;
            // SignIn returns the same Browser, which is why its result can be stored directly;
            // every test using this field therefore runs as the test user in account set 01.
            browser = new Browser(host).SignIn();
        }

        /// <summary>
        /// The "N" format gives 32 hex digits with no dashes; the first 12 are kept, for example
        /// "3f2a9c0d41be". That is 48 random-ish bits, enough to keep one test's marker rows apart
        /// from rows left by others in shared tables.
        /// </summary>
        private static string NewId() { return Guid.NewGuid().ToString("N").Substring(0, 12); }

        /// <summary>The JSON inside an answer that is a JSON string holding JSON.</summary>
        private static JToken Inner(string answer) { return JToken.Parse((string)JToken.Parse(answer)); }

        // Group 2: global & module configuration (photo watermark switch).
        [Fact]
        public void ThePhotoWatermarkSwitchIsReadFromTheConfigParameters()
        {
            // The table is created only if a previous test has not already made it; both watermark
            // tests rely on the same shape.
            host.Sql("TESTDB", "create table if not exists Config_Parameter(ID int, ParameterValue nvarchar(50), LastUpdateTime nvarchar(50))");
            // Row 111 is the one the endpoint is expected to read; row 112 is a control whose
            // value must not appear in the answer.
            host.Sql("TESTDB", "insert into Config_Parameter values(111, 'wm-on', ''), (112, 'wm-other', '')");
            // The endpoint answers with a JSON string whose content is itself JSON, so Inner
            // parses twice before the rows are searched.
            var rows = Inner(browser.Post("WLTManage/GetPhotoWaterMark", ""));
            Assert.Contains("wm-on", rows.ToString());
            Assert.DoesNotContain("wm-other", rows.ToString());
        }

        // Group 2: the photo watermark switch is changed by a signed-in user of an account set that has one.
        [Fact]
        public void ThePhotoWatermarkSwitchIsChanged()
        {
            // Masking with 0x3FFFFFFF clears the sign bit and the next bit, giving 0 to
            // 1073741823, and adding 1000 keeps the id positive and clear of 111 and 112. For
            // example, a hash of -1 becomes 1073741823 + 1000 = 1073742823, still below
            // int.MaxValue, so the sum cannot overflow.
            int id = (Guid.NewGuid().GetHashCode() & 0x3FFFFFFF) + 1000;
            host.Sql("TESTDB", "create table if not exists Config_Parameter(ID int, ParameterValue nvarchar(50), LastUpdateTime nvarchar(50))");
            // Row 111 is inserted again so the switch exists even if this test runs first; the
            // table has no key, so a duplicate 111 is accepted. The target row starts at '0' so
            // that the change to 1 is visible.
            host.Sql("TESTDB", "insert into Config_Parameter values(111, 'wm-on', ''), (" + id + ", '0', '')");
            // The answer is the JSON string "1", quotes included, which is why the expected text
            // carries escaped quotes.
            Assert.Equal("\"1\"", browser.Post("WLTManage/UpdatePhotoWaterMark", "ID=" + id + "&ParameterValue=1"));
            Assert.Equal("1", host.Query("TESTDB", "select ParameterValue from Config_Parameter where ID=" + id));
        }

        // Group 3: the copyright page shows the signed-in user and account set.
        [Fact]
        public void TheCopyRightsPageShowsTheSignedInUserAndAccountSet()
        {
            // The response is disposed by the using block once the page text has been read.
            using (var r = browser.Get("WLTManage/WLTCopyRights"))
            {
                // All whitespace is removed so the checks do not depend on the page's indentation
                // or line breaks; for example "<th>WId</th>\n  <td>01</td>" becomes
                // "<th>WId</th><td>01</td>".
                string page = Regex.Replace(r.Content.ReadAsStringAsync().Result, @"\s+", "");
                // 01 is the account set the test user signs into, and admin is the user name the
                // Browser signs in with.
                Assert.Contains("<th>WId</th><td>01</td>", page);
                Assert.Contains("<th>UserName</th><td>admin</td>", page);
            }
        }

        // Group 2b: global configuration (the seal image, the edition's DelImageSeals): deleting it empties tbBaseImageSeals.
        [Fact]
        public void DeletingTheSealImageEmptiesItsTable()
        {
            // The seeded image source is random only so that the table is certainly non-empty
            // before the delete.
            host.Sql("TESTDB", "create table if not exists tbBaseImageSeals(ImgSrc nvarchar(50))");
            host.Sql("TESTDB", "insert into tbBaseImageSeals values('" + NewId() + "')");
            // Only the retcode field is checked, as a substring, so other fields in the answer may
            // change freely.
            Assert.Contains("\"retcode\":1", browser.Post("WLTManage/DelImageSeals", ""));
            // The count covers the whole table, not just the seeded row, so the endpoint is
            // expected to remove every seal image, including rows left by other runs.
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from tbBaseImageSeals")));
        }

        // Group 2c: system data types (payment codes) of the cloud-print database: one class's are listed.
        [Fact]
        public void TheSystemDataTypesOfAClassAreListed()
        {
            string typeclass = NewId();
            // This test works in CloudPrintDB rather than the account set's database, because that
            // is where the system data types are looked up.
            host.Sql("CloudPrintDB", "create table if not exists SysDataTypeClass(id int, typeclass nvarchar(50), aliOrWeChat nvarchar(50))");
            // Row 2 has another class and the value "theirs"; its absence from the answer shows
            // that the class filter applies.
            host.Sql("CloudPrintDB", "insert into SysDataTypeClass values(1, '" + typeclass + "', 'mine'), (2, 'other', 'theirs')");
            var answer = browser.Post("WLTManage/GetSysDataByTypeClass", "typeclass=" + typeclass);
            // The field name aliOrWeChat appears in the JSON exactly as the column is named, so
            // the endpoint passes column names through unchanged.
            Assert.Contains("\"aliOrWeChat\":\"mine\"", answer);
            Assert.DoesNotContain("theirs", answer);
        }

        // Group 3: phone users & rights (the staff list that rights are copied between).
        [Fact]
        public void TheCopyRightsListShowsTheStaffOfTheSignedInCompanyTrimmed()
        {
            string mine = NewId(), other = NewId();
            host.Sql("TESTDB", "create table if not exists HR_staff_info(user_id nvarchar(50), user_name nvarchar(50), user_type nvarchar(50), user_post nvarchar(50), user_org nvarchar(50), user_log nvarchar(50), FCompanyID int)");
            // The seeded id and name end in a space, and the other row belongs to company 2, so
            // this single insert sets up both the trimming check and the company filter.
            host.Sql("TESTDB", "insert into HR_staff_info values('" + mine + " ', 'Staff Probe ', 't', 'p', 'o', 'l', 1), ('" + other + "', 'Other', 't', 'p', 'o', 'l', 2)");
            var answer = browser.Post("WLTManage/GetWLTCopyRightsList", "");
            // The expected object has the columns renamed to Id, Name, Type, Post, Org and Log,
            // and the trailing spaces removed from both Id and Name; FCompanyID does not appear in
            // it.
            Assert.Contains("{\"Id\":\"" + mine + "\",\"Name\":\"Staff Probe\",\"Type\":\"t\",\"Post\":\"p\",\"Org\":\"o\",\"Log\":\"l\"}", answer);
            // The company-2 row must be missing, so the signed-in user's company is expected to be
            // 1.
            Assert.DoesNotContain(other, answer);
        }

        // Group 3: phone users & rights (price rights): each price named is switched on for that login only.
        [Fact]
        public void UpdatingPriceRightsSwitchesOnThePricesNamed()
        {
            string mine = NewId(), other = NewId();
            host.Sql("TESTDB", "create table if not exists WLTPriceRights(LoginID nvarchar(50), SalePrice int)");
            host.Sql("TESTDB", "insert into WLTPriceRights values('" + mine + "', 0), ('" + other + "', 0)");
            // PriceList[0].Name and PriceList[0].Value are list-binding keys, so one posted pair
            // becomes one entry, naming the SalePrice column and the value to set in it.
            var answer = JObject.Parse(browser.Post("WLTManage/UpdateWLTPriceRights", "LoginID=" + mine + "&Type=Rights&PriceList[0].Name=SalePrice&PriceList[0].Value=1"));
            // RetMsg is compared with the exact success text the endpoint returns.
            Assert.Equal("执行成功", (string)answer["RetMsg"]);
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select SalePrice from WLTPriceRights where LoginID='" + mine + "'")));
            // The other login starts at 0 as well and must stay there, which shows the update is
            // limited to the posted LoginID.
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select SalePrice from WLTPriceRights where LoginID='" + other + "'")));
        }

        // A visitor who has not signed in (no account set, so the default connection's database) changes no price rights.
        [Fact]
        public void PriceRightsAreNotChangedByAVisitorWhoHasNotSignedIn()
        {
            // The row goes into WLTMAIN because a visitor has no account set, so that default
            // database is the only one the visitor's request could reach.
            string login = NewId();
            host.Sql("WLTMAIN", "create table if not exists WLTPriceRights(LoginID nvarchar(50), SalePrice int)");
            host.Sql("WLTMAIN", "insert into WLTPriceRights values('" + login + "', 0)");
            // A new Browser that never signs in is used, and its answer is ignored; only the
            // stored value matters.
            new Browser(host).Post("WLTManage/UpdateWLTPriceRights", "LoginID=" + login + "&Type=Rights&PriceList[0].Name=SalePrice&PriceList[0].Value=1");
            // The value must still be 0 after the visitor's post.
            Assert.Equal(0, Convert.ToInt32(host.Query("WLTMAIN", "select SalePrice from WLTPriceRights where LoginID='" + login + "'")));
        }

        // Group 4: attendance (new hires).
        [Fact]
        public void TheNewHireListFindsAPersonByName()
        {
            // The "hire-" prefix plus a NewId keeps the name unique across runs.
            string name = "hire-" + NewId();
            host.Sql("WLTMAIN", "create table if not exists personnew_v(PersonID nvarchar(50), personname nvarchar(50), NewCheckInDate nvarchar(50))");
            // The second row's name contains the searched name inside a longer one.
            host.Sql("WLTMAIN", "insert into personnew_v values('p1', '" + name + "', '2024-03-04'), ('p2', 'other-" + name + "', '2024-03-05')");
            var answer = JObject.Parse(browser.Post("WLTManage/GetNewCheckInPersonList", "page=1&pagesize=10&personname=" + name));
            // A total of 1 shows that the search does not match the longer name, so it is not a
            // plain substring search.
            Assert.Equal(1, (int)answer["recordsTotal"]);
            Assert.Equal(name, (string)answer["rows"][0]["personname"]);
            Assert.True((bool)answer["success"]);
        }

        // Group 4b: attendance (the edition's DelHolidayData and UpdateLatitudeLongitude): a holiday is
        // deleted, and the clock-in place is stored.
        [Fact]
        public void AHolidayIsDeletedAndTheClockInPlaceStored()
        {
            string place = NewId();
            host.Sql("TESTDB", "create table if not exists z_Portal_ApplyAutomationHead(AutomationID integer primary key, KaoqinID int, KaoqinDate nvarchar(50), Type nvarchar(50), CreateTime nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists tb_Kaoqin(StaffID nvarchar(50), AddTime nvarchar(50), lonLat nvarchar(50))");
            // The primary key is left out so the database assigns it; KaoqinDate holds the random
            // marker so the row can be found again.
            host.Sql("TESTDB", "insert into z_Portal_ApplyAutomationHead(KaoqinID, KaoqinDate, Type) values(-1, '" + place + "', '节假日')");
            // The assigned AutomationID is read back because DelHolidayData takes that number, not
            // the date.
            var id = host.Query("TESTDB", "select AutomationID from z_Portal_ApplyAutomationHead where KaoqinDate='" + place + "'");
            // The exact success message is compared; any other text, such as an error, fails the
            // test.
            Assert.Equal("删除假日设置成功，原来安排到该天的排班任务已失效！", browser.Post("WLTManage/DelHolidayData", "Num=" + id));
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from z_Portal_ApplyAutomationHead where KaoqinDate='" + place + "'")));
            // The same marker is posted as the longitude, so the stored lonLat can be checked
            // against a value unique to this test.
            Assert.Equal("保存成功!", browser.Post("WLTManage/UpdateLatitudeLongitude", "ulongitude=" + place));
            // The row is looked up by the fixed StaffID the endpoint is expected to write for the
            // signed-in user.
            Assert.Equal(place, host.Query("TESTDB", "select lonLat from tb_Kaoqin where StaffID='141052011068'"));
        }

        // Group 4c: attendance (the edition's GetHolidayList): the team's lock dates are listed.
        [Fact]
        public void TheHolidayListShowsTheLockDates()
        {
            string day = NewId();
            host.Sql("TESTDB", "create table if not exists z_Portal_ApplyOvertimeLockDate(LockDate nvarchar(50), IsDel int, KeyValue nvarchar(50))");
            // The first row has IsDel 2 and the control row has IsDel 1, so the list is expected
            // to keep the first and drop the second.
            host.Sql("TESTDB", "insert into z_Portal_ApplyOvertimeLockDate values('" + day + "', 2, ''), ('x" + day + "', 1, '')");
            // type=1 selects which lock dates are listed.
            var list = browser.Post("WLTManage/GetHolidayList", "type=1");
            Assert.Contains("\"LockDate\":\"" + day + "\"", list);
            Assert.DoesNotContain("x" + day, list);
        }

        // Group 5: promotions (the period promotion rule list, filtered by its date range or its product).
        [Fact]
        public void ThePromotionRuleListKeepsTheRulesOfTheDateRangeOrProduct()
        {
            string late = NewId(), early = NewId();
            // The day is offset from a fixed start by up to 0x3FFFF = 262143 days, roughly 717
            // years, which stays inside DateTime's range and makes it unlikely that rules from
            // another run fall on the same day.
            var day = new DateTime(2100, 1, 1).AddDays(Guid.NewGuid().GetHashCode() & 0x3FFFF);
            host.Sql("TESTDB", "create table if not exists IV_PromoRule(PTypeID nvarchar(50), BTypeName nvarchar(50), WeShallNone nvarchar(50), DateX nvarchar(50), DateXs nvarchar(50))");
            // Two rules with the same shop and rule name: one on the chosen day and one a day
            // earlier, so the date filter and the product filter can each be shown to pick just
            // one.
            host.Sql("TESTDB", "insert into IV_PromoRule values('" + late + "', 'Shop', 'Rule', '" + day.ToString("yyyy-MM-dd") + "', ''), ('" + early + "', 'Shop', 'Rule', '" + day.AddDays(-1).ToString("yyyy-MM-dd") + "', '')");
            // A range whose start and end are both the chosen day must return only the later rule.
            var answer = Inner(browser.Post("WLTManage/GetPromoRule", "pageSize=10&page=0&strDateLD=" + day.ToString("yyyy-MM-dd") + "&endDateLD=" + day.ToString("yyyy-MM-dd")));
            // total counts only the matching rules, not every row in the table.
            Assert.Equal(1, (int)answer["total"]);
            Assert.Equal(late, (string)answer["rows"][0]["PTypeID"]);
            // Without a date range, filtering by the earlier rule's PTypeID must return that rule
            // alone.
            answer = Inner(browser.Post("WLTManage/GetPromoRule", "pageSize=10&page=0&ptypeId=" + early));
            Assert.Equal(1, (int)answer["total"]);
            Assert.Equal(early, (string)answer["rows"][0]["PTypeID"]);
        }

        // Group 5: promotions (adding promotion goods first makes sure of its views): a missing Promo_Stock view is created.
        [Fact]
        public void AddingPromotionGoodsCreatesTheMissingStockView()
        {
            // Promo_Btype is made to exist beforehand, so the check isolates the endpoint's
            // creation of Promo_Stock.
            host.Sql("TESTDB", "create view if not exists Promo_Btype as select 1 as Id");
            // The answer is not checked; only the side effect on the database is.
            browser.Post("WLTManage/InsertIntoPromo", "billNumberID=" + NewId() + "&billType=9");
            // The view is looked up in sysobjects with type 'V', and exactly one must exist after
            // the call.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select count(*) from sysobjects where type='V' and name='Promo_Stock'")));
        }

        // Group 6: products (image types, in the account set's database): an unused type is deleted, one that collected data uses is kept.
        [Theory]
        [InlineData(false, "删除成功！", 0)]
        [InlineData(true, "影响业务数据操作，请先删除拥有该图片类型的业务采集数据！", 1)]
        public void AnImageTypeIsDeletedOnlyWhenNoCollectedDataUsesIt(bool inUse, string expected, int left)
        {
            // Masking and adding 1 keeps the id between 1 and 1073741824, always positive.
            int id = (Guid.NewGuid().GetHashCode() & 0x3FFFFFFF) + 1;
            host.Sql("TESTDB", "create table if not exists WLT_TYPE_IMG(ID int, TypeName nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists WLT_CLIENT_INFO(ID int, ImgTypeID int)");
            host.Sql("TESTDB", "insert into WLT_TYPE_IMG values(" + id + ", 'probe')");
            // In the in-use case a collected-data row references the type through ImgTypeID, which
            // is what blocks the delete.
            if (inUse) host.Sql("TESTDB", "insert into WLT_CLIENT_INFO values(1, " + id + ")");
            // The answer must be the exact message for each case: success when the type is unused,
            // a refusal when collected data uses it.
            Assert.Equal(expected, browser.Post("WLTManage/DeleteImageType", "id=" + id));
            // 0 left means the type was deleted; 1 left means it was kept.
            Assert.Equal(left, Convert.ToInt32(host.Query("TESTDB", "select count(*) from WLT_TYPE_IMG where ID=" + id)));
        }

        // Group 6b: products (product groups, the edition's AddPtypeGroup and DelPtypeGroup): a group is added, then deleted with its set.
        [Fact]
        public void AProductGroupIsAddedThenDeletedWithItsSet()
        {
            string code = NewId();
            host.Sql("TESTDB", "create table if not exists Ptype_Group(PtypeID integer primary key, PtypeCode nvarchar(50), PtypeName nvarchar(50), Del int, Comment nvarchar(50), Xsj nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists Ptype_Groupset(PtypeID int, SetID nvarchar(50), Del int, CommTypeId int)");
            // The group is added through the endpoint rather than seeded, so the test also covers
            // the values it writes, including Del = 0.
            browser.Post("WLTManage/AddPtypeGroup", "ptypeCode=" + code + "&ptypeName=Drinks&comment=c");
            // The new PtypeID is found by code, name and Del = 0, matching the row the add is
            // expected to create.
            var id = Convert.ToInt32(host.Query("TESTDB", "select PtypeID from Ptype_Group where PtypeCode='" + code + "' and PtypeName='Drinks' and Del=0"));
            // The set row points at the group through CommTypeId; its own PtypeID of 1 plays no
            // part in the link.
            host.Sql("TESTDB", "insert into Ptype_Groupset values(1, 's', 0, " + id + ")");
            browser.Post("WLTManage/DelPtypeGroup", "ptypeId=" + id);
            // The group itself is only marked deleted (Del becomes 1) and stays in the table.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select Del from Ptype_Group where PtypeID=" + id)));
            // The set rows that point at the group are removed outright, so their count drops to
            // 0.
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from Ptype_Groupset where CommTypeId=" + id)));
        }

        // Group 6c: products (stock standard, the edition's SaveStockStandard): a standard is written into the type's table.
        [Fact]
        public void AStockStandardIsSavedIntoTheTypesTable()
        {
            string type = NewId();
            // One table per test, named after the NewId, so "if not exists" is not needed; the
            // same id is later posted as typeid and expected back in ParType.
            host.Sql("TESTDB", "create table t_Type" + type + "(ParType nvarchar(50), StockStandard nvarchar(50), FullName nvarchar(50), Remark nvarchar(50), IsCanEdit int, IsEnabled int)");
            // value1 is expected to land in StockStandard and value2 in FullName.
            browser.Post("WLTManage/SaveStockStandard", "value1=12&value2=Shelf&typeid=" + type);
            // The lookup also requires IsEnabled = 1, so the endpoint is expected to enable the
            // row it writes.
            Assert.Equal("12", host.Query("TESTDB", "select StockStandard from t_Type" + type + " where ParType='" + type + "' and FullName='Shelf' and IsEnabled=1"));
        }

        // Group 6d: products (the chosen products, the edition's GetPTypeByUserSelect): the records of the ids asked for.
        [Fact]
        public void TheChosenProductsAreListed()
        {
            string id = NewId();
            host.Sql("TESTDB", "create table if not exists ptype(typeId nvarchar(50), FullName nvarchar(50))");
            // The control row's id is the same id with an "x" in front, so a match on the whole id
            // must exclude it.
            host.Sql("TESTDB", "insert into ptype values('" + id + "', 'Green Tea'), ('x" + id + "', 'Other')");
            var answer = browser.Post("WLTManage/GetPTypeByUserSelect", "pid=" + id);
            Assert.Contains("Green Tea", answer);
            Assert.DoesNotContain("Other", answer);
        }

        // Group 7: customer master data (lock and unlock): the first call adds a locked record, the next flips it.
        [Fact]
        public void LockingACustomerTwiceLocksThenUnlocks()
        {
            // The history table is created with it, because the lock call is expected to write to
            // both.
            host.Sql("TESTDB", "create table if not exists vt_customer_lode" + CustomerLode);
            host.Sql("TESTDB", "create table if not exists vt_customer_lode_his" + CustomerLode);
            // A fixed id '7' is used instead of a NewId, because the call posts no fields and the
            // record it touches comes from the signed-in session; earlier rows are cleared so the
            // first call finds none.
            host.Sql("TESTDB", "delete from vt_customer_lode where vcl_id='7'");
            host.Sql("TESTDB", "delete from vt_customer_lode_his where vcl_id='7'");
            // The first call finds no record for the user and adds one with vcl_config 1.
            Assert.Equal("操作成功！", browser.Post("WLTManage/LockingCustomer", ""));
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select vcl_config from vt_customer_lode where vcl_id='7'")));
            // The second call finds the record and flips vcl_config from 1 to 0.
            Assert.Equal("操作成功！", browser.Post("WLTManage/LockingCustomer", ""));
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select vcl_config from vt_customer_lode where vcl_id='7'")));
            // The history table must also show 0 after the second call.
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select vcl_config from vt_customer_lode_his where vcl_id='7'")));
        }

        // Group 7b: customer master data (a customer's position, the edition's SaveLatLong): added, then moved.
        [Fact]
        public void ACustomersPositionIsAddedThenMoved()
        {
            string cus = NewId();
            host.Sql("TESTDB", "create table if not exists CUSTOMER_ADDRESS_RESOLUTION(btypeid nvarchar(50), fLONG nvarchar(50), fLAT nvarchar(50), fDate nvarchar(50))");
            // The first save creates the position for this customer.
            Assert.Equal("设置成功", browser.Post("WLTManage/SaveLatLong", "Lat=22.5&Long=113.9&typeid=" + cus));
            // The second save posts new coordinates for the same typeid.
            Assert.Equal("设置成功", browser.Post("WLTManage/SaveLatLong", "Lat=23.1&Long=114.2&typeid=" + cus));
            // Exactly one row with the second coordinates means the second save replaced the first
            // position rather than adding a row.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select count(*) from CUSTOMER_ADDRESS_RESOLUTION where btypeid='" + cus + "' and fLAT='23.1' and fLONG='114.2'")));
        }

        // Group 7c: customer master data (delivery days): a customer's row is inserted, then updated.
        [Fact]
        public void ACustomersDeliveryDaysAreInsertedThenUpdated()
        {
            string cus = NewId();
            host.Sql("TESTDB", "create table if not exists mbusermanage(vcuserid nvarchar(50), VCGYSDELIVERINCLUDESUNDAY nvarchar(50), dtmonthenddate nvarchar(50))");
            // The data field carries a JSON object whose cycle value goes to every customer in its
            // customers array; here the array holds one customer.
            Assert.Equal("操作完成", browser.Post("WLTManage/SetCustomerDeliverDays", "data={\"配送周期\":\"3\",\"customers\":[{\"id\":\"" + cus + "\"}]}"));
            Assert.Equal("操作完成", browser.Post("WLTManage/SetCustomerDeliverDays", "data={\"配送周期\":\"5\",\"customers\":[{\"id\":\"" + cus + "\"}]}"));
            // group_concat joins every matching value, so "5" alone proves there is one row
            // holding the later value; two rows would give something like "3,5".
            Assert.Equal("5", host.Query("TESTDB", "select group_concat(VCGYSDELIVERINCLUDESUNDAY) from mbusermanage where vcuserid='" + cus + "'"));
        }

        // Group 7: the supplier list holds the signed-in employee's suppliers.
        [Fact]
        public void TheSupplierListHoldsTheEmployeesSuppliers()
        {
            string code = NewId();
            host.Sql("WLTMAIN", "create table if not exists Basic_Data_Counterparty(Code nvarchar(50), Name nvarchar(50), QQ nvarchar(50), Connector nvarchar(50), Telephone nvarchar(50), Employee_Code nvarchar(50), CreateDate nvarchar(50), ComePay int, Status int)");
            host.Sql("WLTMAIN", "create table if not exists Basic_Personnel(Employee_Code nvarchar(50), Employee_Name nvarchar(50))");
            // Employee code '7' is expected to be the signed-in employee, so the supplier below
            // belongs to that employee.
            host.Sql("WLTMAIN", "insert into Basic_Personnel values('7', 'Ann')");
            // ComePay 1 and Status 0 are the values the listed supplier is seeded with.
            host.Sql("WLTMAIN", "insert into Basic_Data_Counterparty values('" + code + "', 'S', '', '', '', '7', '2024-01-01', 1, 0)");
            Assert.Contains(code, browser.Post("WLTManage/GetBelratorUpdateCustomer", ""));
        }

        // Group 8: customer visit planning (customer note record): created with its history, then its visit time refreshed.
        [Fact]
        public void ACustomerNoteRecordIsCreatedThenItsVisitTimeRefreshed()
        {
            string id = NewId();
            host.Sql("TESTDB", "create table if not exists vt_customer_lode" + CustomerLode);
            host.Sql("TESTDB", "create table if not exists vt_customer_lode_his" + CustomerLode);
            // The first call for a new id creates the record.
            Assert.Equal("修改完成！", browser.Post("WLTManage/UpdataCusLodeTp", "id=" + id));
            // The new record is expected to carry '7' as vcl_party_id_relation, vcl_config 0 and
            // no visit time yet.
            Assert.Equal("7", host.Query("TESTDB", "select vcl_party_id_relation from vt_customer_lode where vcl_id='" + id + "' and vcl_config=0 and vcl_last_time_visit is null"));
            // One history row is written when the record is created.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select count(*) from vt_customer_lode_his where vcl_id='" + id + "'")));
            // The second call finds the existing record and only refreshes it.
            Assert.Equal("修改完成！", browser.Post("WLTManage/UpdataCusLodeTp", "id=" + id));
            // After the refresh the visit time is set.
            Assert.NotNull(host.Query("TESTDB", "select vcl_last_time_visit from vt_customer_lode where vcl_id='" + id + "'"));
            // The history count stays at 1, so a refresh adds no history row.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select count(*) from vt_customer_lode_his where vcl_id='" + id + "'")));
        }

        // Group 8b: customer visit planning (overdue visits, the edition's GetOverdueVisitList): the partners of type-4 stores.
        [Fact]
        public void TheOverdueVisitListHoldsThePartnersOfType4Stores()
        {
            string store = NewId();
            host.Sql("TESTDB", "create table if not exists T_ASSOCIATEDBUSINESS(ABID nvarchar(50), AssociatedType int)");
            host.Sql("TESTDB", "create table if not exists t_bustorepartner(SDID integer primary key, BTStoreID nvarchar(50), PartnerName nvarchar(50))");
            // Only the store with AssociatedType 4 should have its partners listed; type 3 is the
            // control.
            host.Sql("TESTDB", "insert into T_ASSOCIATEDBUSINESS values('" + store + "', 4), ('x" + store + "', 3)");
            // SDID is left out so the database assigns it; each store gets one partner, with a
            // name carrying the marker.
            host.Sql("TESTDB", "insert into t_bustorepartner(BTStoreID, PartnerName) values('" + store + "', 'p-" + store + "'), ('x" + store + "', 'q-" + store + "')");
            var answer = browser.Post("WLTManage/GetOverdueVisitList", "page=1&pagesize=100");
            Assert.Contains("\"PartnerName\":\"p-" + store + "\"", answer);
            Assert.DoesNotContain("q-" + store, answer);
        }

        // Group 8b in edition PunchListQuery (V_Customer): the page is ordered by the later of plan and visit time.
        [Fact]
        public void TheOverdueVisitListOfEditionPunchListQueryIsOrderedByPlanOrVisitTime()
        {
            // A separate Browser is used so the shared signed-in browser keeps its own edition.
            var punch = new Browser(host);
            // Signing in again with the edition name in the login body replaced gives a session in
            // edition PunchListQuery.
            punch.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "PunchListQuery"));
            // V_Customer is created as a table holding every column the endpoint reads; only a few
            // are filled.
            host.Sql("TESTDB", "create table V_Customer(id int, TypeID nvarchar(50), Name nvarchar(50), FullName nvarchar(50), Code nvarchar(50), ReceiveYD_Id nvarchar(50), ResponsibleID nvarchar(50), TypeName nvarchar(50), TypeName2 nvarchar(50), ManageMode nvarchar(50), BillLineID nvarchar(50), BillLineCode nvarchar(50), BillLineName nvarchar(50), Longitude nvarchar(50), Latitude nvarchar(50), Linkman nvarchar(50), BillBusinessID nvarchar(50), BillBusinessName nvarchar(50), Withdraw nvarchar(50), LastPlanTime nvarchar(50), LastVisitTime nvarchar(50))");
            // For the first row the later of its two times is its visit time; for the second row
            // it is its plan time, and that time falls a month after the first row's visit time.
            host.Sql("TESTDB", "insert into V_Customer(id, Name, LastPlanTime, LastVisitTime) values(1, 'sooner', '2024-01-01', '2024-02-01'), (2, 'later', '2024-03-01', '2024-01-01')");
            var answer = punch.Post("WLTManage/GetOverdueVisitList", "page=1&pagesize=100");
            Assert.Contains("\"Name\":\"later\"", answer);
            // The first row must appear, and before the second, which shows ascending order by the
            // later of the two times; the answer is passed as the failure message to show the
            // actual order.
            Assert.True(answer.IndexOf("\"Name\":\"sooner\"") > 0 && answer.IndexOf("\"Name\":\"sooner\"") < answer.IndexOf("\"Name\":\"later\""), answer);
        }

        // Group 9: Bluetooth print teams: an edited team takes its new name and reps unless another team has the name.
        [Theory]
        [InlineData(false, "{\"code\":1}")]
        [InlineData(true, "{\"code\":0,\"msg\":\"打印组名称已存在\"}")]
        public void EditingAPrintTeamRenamesItUnlessTheNameIsTaken(bool taken, string expected)
        {
            string team = NewId(), rep = NewId();
            // The five tables the endpoint touches are created in WLTMAIN, each only if missing.
            foreach (var table in new[] { "T_BluetoothPrintTeam(ID nvarchar(50), Name nvarchar(50), TeamID nvarchar(50))", "T_BluetoothPrintRep(RepID nvarchar(50), BluetoothTeamID nvarchar(50))",
                "T_BluetoothPrintStyle(StyleID nvarchar(50), BluetoothTeamID nvarchar(50))", "T_Reps(ID nvarchar(50), BluetoothTeamID nvarchar(50))", "T_Products(ID nvarchar(50), BluetoothTeamID nvarchar(50))" })
                host.Sql("WLTMAIN", "create table if not exists " + table);
            // The second team already holds the name "taken-" plus the marker, so posting that
            // name for the first team must be refused.
            host.Sql("WLTMAIN", "insert into T_BluetoothPrintTeam values('" + team + "', 'old-" + team + "', 't'), ('x" + team + "', 'taken-" + team + "', 't')");
            // The rep starts with no team, so it gains one only if the edit goes through.
            host.Sql("WLTMAIN", "insert into T_Reps values('" + rep + "', null)");
            // The posted name is either the free "new-" name or the taken one, depending on the
            // case.
            string name = (taken ? "taken-" : "new-") + team;
            Assert.Equal(expected, browser.Post("WLTManage/SubmitBluetoothPrintTeam", "teamID=" + team + "&teamName=" + name + "&userIDs=" + rep + "&styleIDs=none"));
            // A refused edit leaves the old name in place; an accepted one stores the new name.
            Assert.Equal(taken ? "old-" + team : name, host.Query("WLTMAIN", "select Name from T_BluetoothPrintTeam where ID='" + team + "'"));
            // as string turns a missing or non-string result into null, so a refused edit must
            // leave the rep without a team.
            Assert.Equal(taken ? null : team, host.Query("WLTMAIN", "select BluetoothTeamID from T_Reps where ID='" + rep + "'") as string);
        }

        // Group 9: a print team's users: the active users, and the ones the team holds.
        [Fact]
        public void ThePrintTeamUsersListTheActiveUsersAndTheTeams()
        {
            string team = NewId();
            host.Sql("TESTDB", "create table if not exists User_U(UserID nvarchar(50), UserName nvarchar(50), DeleteStatus int)");
            host.Sql("TESTDB", "create table if not exists BluetoothPTeamUser(UserID nvarchar(50), TeamID nvarchar(50))");
            // The second user has DeleteStatus 1 and must be missing from the active-user list.
            host.Sql("TESTDB", "insert into User_U values('u-" + team + "', 'Ann', 0), ('x-" + team + "', 'Bob', 1)");
            host.Sql("TESTDB", "insert into BluetoothPTeamUser values('u-" + team + "', '" + team + "')");
            var answer = JObject.Parse(browser.Post("WLTManage/GetBluetoothPrintTeamUser", "teamID=" + team));
            // dataTable1 is the list of active users.
            Assert.Contains("u-" + team, answer["dataTable1"].ToString());
            Assert.DoesNotContain("x-" + team, answer["dataTable1"].ToString());
            // dataTable2 holds the team's own users, and Assert.Single requires exactly one of
            // them.
            Assert.Equal("u-" + team, (string)Assert.Single((JArray)answer["dataTable2"])["UserID"]);
        }

        // Group 9: Bluetooth print styles, in the database of the account the sign-in keeps in its cookie.
        [Fact]
        public void ADeletedBluetoothPrintStyleIsMarkedDeleted()
        {
            string style = NewId();
            host.Sql("TESTDB", "create table if not exists BluetoothPrintStyle(SysID nvarchar(50), DeleteStatus int)");
            host.Sql("TESTDB", "insert into BluetoothPrintStyle(SysID, DeleteStatus) values('" + style + "', 0)");
            // The answer is ignored; the stored status is what is checked.
            browser.Post("WLTManage/DeletedBluetoothPrintStyle", "sysID=" + style);
            // The style is expected to stay in the table with DeleteStatus 1 rather than being
            // removed.
            Assert.Equal(1, Convert.ToInt32(host.Query("TESTDB", "select DeleteStatus from BluetoothPrintStyle where SysID='" + style + "'")));
        }

        // Group 9: the product display order needs a signed-in user; a visitor is sent to the login.
        [Fact]
        public void TheDisplayOrderUpdateSendsOnlyAVisitorToTheLogin()
        {
            // The request is sent with no body straight through the browser's HttpClient so its
            // status code can be read; receiving 302 Found here means the redirect is returned as
            // it is rather than followed.
            Func<Browser, HttpStatusCode> status = b => { using (var r = b.Http.PostAsync("WLTManage/UpdatePtypeShowSortNum", null).Result) return r.StatusCode; };
            // A browser that never signed in is answered with Found, the redirect to the login.
            Assert.Equal(HttpStatusCode.Found, status(new Browser(host)));
            // The signed-in browser must not be redirected.
            Assert.NotEqual(HttpStatusCode.Found, status(browser));
        }

        // Group 10: bill custom fields: the posted fields are stored, numbered after the bill type's existing ones.
        [Fact]
        public void AddingBillCustomFieldsStoresThePostedFields()
        {
            string type = NewId();
            host.Sql("TESTDB", "create table if not exists B_BillCustomFields(CustomType nvarchar(50), HeadBody nvarchar(50), FieldType nvarchar(50), FieldID nvarchar(50), FieldName nvarchar(50), FieldDesc nvarchar(50), Used int, CreateDate nvarchar(50), SYSCODE nvarchar(50))");
            // dataList[0] keys bind as a one-entry list of fields; the exact JSON answer must be
            // returned.
            Assert.Equal("{\"rspCode\":1000,\"rspMsg\":\"操作成功\"}", browser.Post("WLTManage/AddBillCustomFields",
                "billType=" + type + "&headBody=H&dataList[0].FieldName=f1&dataList[0].FieldType=t&dataList[0].FieldID=i1&dataList[0].FieldDesc=d1"));
            // The bill type is new, so its first stored field is expected to get the SYSCODE
            // ending in @1.
            Assert.Equal("f1", host.Query("TESTDB", "select FieldName from B_BillCustomFields where CustomType='" + type + "' and SYSCODE='MAXSQLBILLNO@1'"));
        }

        // Group 10b: the grasp fields of a bill type (its ERPA8 set-up rows, enabled ones only).
        [Fact]
        public void TheGraspFieldsOfABillTypeAreListed()
        {
            string field = NewId();
            host.Sql("TESTDB", "create table if not exists t_GraspField(ID int, BillType nvarchar(50), UserID nvarchar(50), FieldName nvarchar(50), Caption nvarchar(50), default1 nvarchar(50), Width int, Visible int, TabIndex int, Format nvarchar(50), Edit int, Lookup nvarchar(50), Disable int, Alise nvarchar(50), billtypeid int)");
            // Both rows share Alise and billtypeid; the first has Disable 1 and the second Disable
            // 0, so the filter is on Disable.
            host.Sql("TESTDB", "insert into t_GraspField(FieldName, Disable, Alise, billtypeid, BillType) values('" + field + "', 1, 'GenericSetUpA8', 2001, ''), ('x" + field + "', 0, 'GenericSetUpA8', 2001, '')");
            // type is posted empty, matching the empty BillType of the seeded rows.
            var answer = browser.Post("WLTManage/GetAllGraspFieldByBillType", "type=");
            // The row with Disable 1 must be listed.
            Assert.Contains("\"FieldName\":\"" + field + "\"", answer);
            // The row with Disable 0 must not be listed.
            Assert.DoesNotContain("x" + field, answer);
        }

        // Group 9: a print style read by its id: the table gains TeamName and SysName once (read in syscolumns), blank for earlier rows.
        [Fact]
        public void AReadPrintStyleHasTheTeamAndSystemNameColumns()
        {
            string style = NewId();
            host.Sql("TESTDB", "create table if not exists BluetoothPrintStyle(SysID nvarchar(50), DeleteStatus int)");
            host.Sql("TESTDB", "insert into BluetoothPrintStyle(SysID, DeleteStatus) values('" + style + "', 0)");
            // The first read is where the missing TeamName and SysName columns are added; its
            // answer is not checked.
            browser.Post("WLTManage/GetBluetoothPrintStyleOfSysID", "sysID=" + style);
            // The second read must return the row with both new columns present as empty strings,
            // even though the row was inserted before they existed.
            Assert.Equal("[{\"SysID\":\"" + style + "\",\"DeleteStatus\":0,\"TeamName\":\"\",\"SysName\":\"\"}]", browser.Post("WLTManage/GetBluetoothPrintStyleOfSysID", "sysID=" + style));
        }

        // Group 10: dispatch teams (the members of one team with their roles).
        [Fact]
        public void TheDispatchTeamMembersAreListedWithTheirRoles()
        {
            string team = NewId(), member = NewId(), outsider = NewId();
            host.Sql("TESTDB", "create table if not exists v2_userrole(UserID nvarchar(50), RoleID nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists v2_dispatchteamuser(DispatchTeamSysID nvarchar(50), UserID nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists v2_role(SysID nvarchar(50), RoleName nvarchar(50))");
            host.Sql("TESTDB", "insert into v2_role values('r" + team + "', 'Driver')");
            // The outsider has the same role as the member, so only team membership can exclude
            // it.
            host.Sql("TESTDB", "insert into v2_userrole values('" + member + "', 'r" + team + "'), ('" + outsider + "', 'r" + team + "')");
            // The outsider belongs to another team, whose id is the marker with an "x" in front.
            host.Sql("TESTDB", "insert into v2_dispatchteamuser values('" + team + "', '" + member + "'), ('x" + team + "', '" + outsider + "')");
            var answer = browser.Post("WLTManage/GetDispatchTeamUser", "TeamID=" + team);
            // The answer must start with Success 1 and a total of 1, counting the team's single
            // member.
            Assert.StartsWith("{\"Success\":1,\"total\":1,", answer);
            Assert.Contains("\"UserID\":\"" + member + "\"", answer);
            Assert.Contains("\"RoleName\":\"Driver\"", answer);
            Assert.DoesNotContain(outsider, answer);
        }

        // Group 11: user teams: a name without a team id adds a team, with one renames it.
        [Fact]
        public void ATeamNameWithoutAnIdAddsATeamAndWithOneRenamesIt()
        {
            string name = NewId();
            host.Sql("WLTMAIN", "create table if not exists BasUSTeam(SysID integer primary key, IsDelete int, TeamName nvarchar(50), CreateTime nvarchar(50), LastUpdateTime nvarchar(50))");
            // An empty sysID is taken as an add.
            Assert.Equal("{\"RetCode\":1,\"Msg\":\"添加成功!\"}", browser.Post("WLTManage/InsertOrEditTeamName", "sysID=&teamName=" + name));
            // The id assigned to the new team is read back so the next call can rename that same
            // row.
            object id = host.Query("WLTMAIN", "select SysID from BasUSTeam where TeamName='" + name + "'");
            // Posting the id with a new name is taken as a rename.
            Assert.Equal("{\"RetCode\":1,\"Msg\":\"修改成功!\"}", browser.Post("WLTManage/InsertOrEditTeamName", "sysID=" + id + "&teamName=x" + name));
            Assert.Equal("x" + name, host.Query("WLTMAIN", "select TeamName from BasUSTeam where SysID=" + id));
        }

        // Group 12: work-daily styles: a deleted system preset is restored.
        [Fact]
        public void ADeletedDailyPresetIsRestored()
        {
            string style = NewId();
            host.Sql("TESTDB", "create table if not exists DailyStyle(StyleID nvarchar(50), SelectStyleID nvarchar(50), LinkStyleID nvarchar(50), DeleteStatus nvarchar(50), DeleteTime nvarchar(50), modifytime nvarchar(50))");
            // The style starts marked deleted with 'Y' and carries the same select id that is
            // posted.
            host.Sql("TESTDB", "insert into DailyStyle values('" + style + "', 'sel', '', 'Y', '', '2024-01-01')");
            // 1001 is the result code this endpoint returns for a restore.
            Assert.Equal("{\"result\":1001}", browser.Post("WLTManage/RestoreSystemDailyStyle", "styleID=" + style + "&selectStyleID=sel"));
            // The restore sets DeleteStatus back to 'N'.
            Assert.Equal("N", host.Query("TESTDB", "select DeleteStatus from DailyStyle where StyleID='" + style + "'"));
            // The restored style must appear in the system daily list.
            Assert.Contains(style, browser.Post("WLTManage/GetSystemDailyList", ""));
        }

        // Group 12 rule: a daily style another style links to is not deleted.
        [Fact]
        public void ADailyStyleThatAnotherLinksToIsNotDeleted()
        {
            string style = NewId();
            host.Sql("TESTDB", "create table if not exists DailyStyle(StyleID nvarchar(50), SelectStyleID nvarchar(50), LinkStyleID nvarchar(50), DeleteStatus nvarchar(50), DeleteTime nvarchar(50), modifytime nvarchar(50))");
            // The second row names the first in LinkStyleID, which makes the first one referenced.
            host.Sql("TESTDB", "insert into DailyStyle values('" + style + "', 'sel', '', 'N', '', '2024-01-01'), ('x" + style + "', 'sel', '" + style + "', 'N', '', '2024-01-01')");
            // The delete is refused with code 2 and its message.
            Assert.Equal("{\"code\":2,\"message\":\"该事件被其它事件引用，暂时不能删除！\"}", browser.Post("WLTManage/DeletedDailyStyle", "styleID=" + style));
            // The referenced style keeps DeleteStatus 'N'.
            Assert.Equal("N", host.Query("TESTDB", "select DeleteStatus from DailyStyle where StyleID='" + style + "'"));
        }

        // Group 13: user platform styles (the users of a platform, filtered and paged).
        [Fact]
        public void TheUserPlatformListFiltersAndPages()
        {
            string platform = NewId();
            host.Sql("TESTDB", "create table if not exists UserPlatform(UserName nvarchar(50), PlatformName nvarchar(50))");
            // Of the five users, three end in "-p" on this platform; "dan-q" fails the user filter
            // and "eve-p" is on another platform.
            host.Sql("TESTDB", "insert into UserPlatform values('ann-p', '" + platform + "'), ('bob-p', '" + platform + "'), ('cat-p', '" + platform + "'), ('dan-q', '" + platform + "'), ('eve-p', 'x" + platform + "')");
            // With a page size of 2, page 2 holds the third match.
            var answer = browser.Post("WLTManage/GetUserPlatformData", "platformName=" + platform + "&userSelect=-p&page=2&pageSize=2");
            // The expected answer traces as ann-p and bob-p on page 1 and cat-p alone on page 2,
            // with total 3, so the matches are ordered by user name and total counts every match,
            // not just the page.
            Assert.Equal("{\"result\":1001,\"data\":[{\"UserName\":\"cat-p\",\"PlatformName\":\"" + platform + "\"}],\"total\":3}", answer);
        }

        // Group 14: payment platform (wallet recharge statement): the workbook carries the query's
        // criteria and the header even when the payment platform does not answer.
        [Fact]
        public void TheRechargeStatementExportWritesTheCriteriaIntoAWorkbook()
        {
            // The query string carries the criteria the workbook must show; no payment platform
            // answer is needed for the checks below.
            using (var r = browser.Get("WLTManage/ExportPayAccountData?Business_ID=b1&Date=2024-05-01&TradeBillID=T901&BusinessName=Shop"))
            {
                Assert.Equal(HttpStatusCode.OK, r.StatusCode);
                // The media type is the one for a macro-enabled binary Excel workbook.
                Assert.Equal("application/vnd.ms-excel.sheet.binary.macroEnabled.12", r.Content.Headers.ContentType.MediaType);
                // Code page 28591 maps every byte to exactly one char, so the workbook's raw bytes
                // can be searched as a string without losing any.
                var latin = Encoding.GetEncoding(28591);
                string file = latin.GetString(r.Content.ReadAsByteArrayAsync().Result);
                // The first three texts pair a criteria label with its posted value; the last is
                // header text.
                foreach (var text in new[] { "日期2024-05-01", "商户名称Shop", "订单号T901", "充值日期" })
                    Assert.Contains(latin.GetString(Encoding.Unicode.GetBytes(text)), file);
            }
        }

        // Group 4d: attendance teams in edition IxreDex_12_0: a deleted team and its members stay deleted.
        [Fact]
        public void ADeletedTeamOfEditionIxreDex_12_0StaysDeleted()
        {
            string team = NewId();
            // A separate browser signed in under edition IxreDex_12_0, using the same login
            // rewrite as the edition test above.
            var ixre = new Browser(host);
            ixre.Post("Login/FormsAuthen", Browser.Login.Replace("ERPA8Top_98_3", "IxreDex_12_0"));
            host.Sql("TESTDB", "create table if not exists T_TeamPerson(TeamNumber nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists T_Team(TeamNumber nvarchar(50))");
            // T_Person is created empty because the delete reads it as well.
            host.Sql("TESTDB", "create table if not exists T_Person(Number nvarchar(50), Warrant nvarchar(50), Department nvarchar(50))");
            host.Sql("TESTDB", "insert into T_TeamPerson values('" + team + "')");
            host.Sql("TESTDB", "insert into T_Team values('" + team + "')");
            // The team number is posted as perid.
            ixre.Post("WLTManage/DelTeam", "perid=" + team);
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from T_Team where TeamNumber='" + team + "'")));
            // The team's member rows must be gone as well as the team itself.
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from T_TeamPerson where TeamNumber='" + team + "'")));
        }
    }
}
