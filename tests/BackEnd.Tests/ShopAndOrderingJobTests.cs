using System;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs of the customer-ordering (WltKhtWeb) and shop (Shop) controllers, called as their pages
    /// call them on the started host, signed in as the test user (tables in TESTDB and WLTMAIN).
    /// </summary>
    [Collection("host")]
    public class ShopAndOrderingJobTests
    {
        private readonly HostFixture host;
        private readonly Browser browser;

        public ShopAndOrderingJobTests(HostFixture host)
        {
            this.host = host;
            browser = new Browser(host).SignIn();
        }

        // WltKhtWeb 1. KHT accounts, users & ordering units
        [Fact]
        public void EditingOrderingUnitsClearsTheClientsUnitDetailOnly()
        {
            host.Sql("TESTDB", "create table if not exists WltKh_OrderingUnit(ClientInfoID nvarchar(50), UnitName nvarchar(50), UnitDetail nvarchar(200))");
            host.Sql("TESTDB", "insert into WltKh_OrderingUnit values('SHOP-C1', 'Box', 'old detail'), ('SHOP-C2', 'Box', 'kept')");
            var units = Uri.EscapeDataString("[{\"ClientInfoID\":\"SHOP-C1\",\"UnitName\":\"Box\"}]");
            Assert.Equal("{\"Status\":0,\"Message\":\"\",\"Value\":\"\"}", browser.Post("WltKhtWeb/EditOrderingUnit", "UnitModel=" + units));
            Assert.Equal("", host.Query("TESTDB", "select UnitDetail from WltKh_OrderingUnit where ClientInfoID='SHOP-C1'"));
            Assert.Equal("kept", host.Query("TESTDB", "select UnitDetail from WltKh_OrderingUnit where ClientInfoID='SHOP-C2'"));
        }

        // WltKhtWeb 1b. KHT users: a list request without Page starts at the first page.
        [Fact]
        public void TheKhtUserListStartsAtTheFirstPageWhenNoPageIsSent()
        {
            string name = "SHOP-K" + Guid.NewGuid().ToString("N").Substring(0, 8);
            host.Sql("TESTDB", "create table if not exists WltKh_User(BtypeID nvarchar(50), BtypeName nvarchar(100), Mobile nvarchar(50), Person nvarchar(50), UserTeam nvarchar(50), StypeID nvarchar(50))");
            host.Sql("TESTDB", "insert into WltKh_User(BtypeID, BtypeName, Mobile) values('B1', '" + name + "', '139')");
            Assert.Contains(name, browser.Post("WltKhtWeb/GetKHTUser", "BtypeName=" + name));
        }

        // WltKhtWeb 2. KHT customer grades, spending limits & rights
        [Fact]
        public void ChangingAKhtSettingWritesItToSysConfig()
        {
            host.Sql("TESTDB", "create table if not exists SYS_Config(CfgName nvarchar(50), CfgValue nvarchar(200), CfgTime datetime)");
            host.Sql("TESTDB", "delete from SYS_Config where CfgName='ShopProbeCfg'");
            host.Sql("TESTDB", "insert into SYS_Config(CfgName, CfgValue) values('ShopProbeCfg', 'old')");
            Assert.Equal("{\"ResultCode\":\"200\",\"MSGKey\":\"OK\"}", browser.Post("WltKhtWeb/ChangeKhtSysdata", "CfgName=ShopProbeCfg&CfgValue=new"));
            Assert.Equal("new", host.Query("TESTDB", "select CfgValue from SYS_Config where CfgName='ShopProbeCfg'"));
        }

        // WltKhtWeb 3. KHT registration / activation: licence code, it refuses
        [Fact]
        public void KhtActivationIsRefused()
        {
            var answer = browser.Post("WltKhtWeb/ActiveRegisterInfo", "EditionCode=1&RegTypeID=1&DesCode=probe&PayType=1");
            Assert.Contains("\"ResCode\":\"500\",\"ResMessage\":\"Error\"", answer);
            Assert.DoesNotContain("Success", answer);
        }

        // WltKhtWeb 5. Buyer stock situation & product images
        [Fact]
        public void DeletingAProductImageRemovesItsRowOnce()
        {
            host.Sql("TESTDB", "create table if not exists WEB_KHT_PTypeImage(SysID nvarchar(50), PhotoFile nvarchar(200))");
            host.Sql("TESTDB", "insert into WEB_KHT_PTypeImage values('SHOP-IMG1', 'img/a.png')");
            Assert.Equal("{\"Success\":true}", browser.Post("WltKhtWeb/DeleteKhtPtypeImage", "SysID=SHOP-IMG1"));
            Assert.Equal(0, Convert.ToInt32(host.Query("TESTDB", "select count(*) from WEB_KHT_PTypeImage where SysID='SHOP-IMG1'")));
            Assert.Equal("{\"Success\":false}", browser.Post("WltKhtWeb/DeleteKhtPtypeImage", "SysID=SHOP-IMG1"));
        }

        // WltKhtWeb 5b. Buyer stock situation: a product's units (the edition's GetKhtPtypeUnit).
        [Fact]
        public void TheUnitsOfAProductAreListed()
        {
            string ptype = "SHOP-U" + Guid.NewGuid().ToString("N").Substring(0, 8);
            host.Sql("TESTDB", "create table if not exists PtypeUnit(PTypeID nvarchar(50), UnitID int, UnitName nvarchar(50), Counts int, PriceDef int)");
            host.Sql("TESTDB", "insert into PtypeUnit values('" + ptype + "', 2, 'Box', 12, 1), ('x" + ptype + "', 3, 'Bag', 1, 0)");
            Assert.Equal("{\"success\":2,\"ResData\":{\"rows\":[{\"UnitID\":2,\"UnitName\":\"Box\",\"Num\":12,\"PriceDef\":1}],\"total\":1}}", browser.Post("WltKhtWeb/GetKhtPtypeUnit", "ptypeid=" + ptype));
        }

        // Shop 1. Customer contacts on routes: the signed-in user is the salesman; the delete itself
        // stops at its statement, which no edition class holds.
        [Fact]
        public void DeletingAContactGoesPastTheSalesmansSignIn()
        {
            var answer = browser.Post("Shop/DelCustomerLode", "shopnum=S1&Linkman=Li");
            Assert.DoesNotContain("saleLogin", answer);
            Assert.Contains("sys_customerLine.Delete", answer);
        }

        // Shop 2. Call planning & visit cycles
        [Theory]
        [InlineData("", "", "请填写对方账户!")]
        [InlineData("SHOP-E1", "", "计划单存在有重复账户记录，是否保存!")]
        [InlineData("SHOP-E1", "SHOP-B1", "")]
        public void ACallPlanWarnsOfAnotherPlanForTheSameAccountAndDates(string etypeid, string billid, string expected)
        {
            host.Sql("WLTMAIN", "create table if not exists planning(BILLID nvarchar(50), etypeid nvarchar(50), callbegindate nvarchar(20), callenddate nvarchar(20), state int)");
            host.Sql("WLTMAIN", "delete from planning where BILLID='SHOP-B1'");
            host.Sql("WLTMAIN", "insert into planning values('SHOP-B1', 'SHOP-E1', '2024-01-01', '2024-01-31', 1)");
            Assert.Equal(expected, browser.Post("Shop/BoolIsHaveCallPlanning", "etypeid=" + etypeid + "&begindate=2024-01-01&enddate=2024-01-31&billid=" + billid));
        }

        // Shop 3. Routes (lines) & salesmen
        [Fact]
        public void ALineTemplateIsSavedOnceAndNotIntoALockedPlan()
        {
            host.Sql("WLTMAIN", "create table if not exists PLAN_LINE_TEMPLATE(TEMPLATEID int identity(1,1), PLANID nvarchar(50), TEMPLATEDATA nvarchar(max), IPADDRESS nvarchar(50), USERMACHINE nvarchar(50), ISLOCKED int, CREATEDATE datetime, UPDATEDATE datetime)");
            host.Sql("WLTMAIN", "delete from PLAN_LINE_TEMPLATE where PLANID='SHOP-P1'");
            Func<string, string> save = lines => browser.Post("Shop/HandleLineInfo", "plancode=SHOP-P1&selectedTemplateData=" + lines + "&ipAddress=10.0.0.1&userMac=m1");
            Assert.Equal("{\"status\":\"success\",\"data\":\"保存成功！\"}", save("L1"));
            Assert.Equal("10.0.0.1", host.Query("WLTMAIN", "select IPADDRESS from PLAN_LINE_TEMPLATE where PLANID='SHOP-P1' and TEMPLATEDATA='L1' and ISLOCKED=0"));
            Assert.Equal("{\"status\":\"fail\",\"data\":\"该计划单已存在相同的选线明细！\"}", save("L1"));
            host.Sql("WLTMAIN", "update PLAN_LINE_TEMPLATE set ISLOCKED=1 where PLANID='SHOP-P1'");
            Assert.Equal("{\"status\":\"fail\",\"data\":\"该计划单的选线明细已锁定，不能保存！\"}", save("L2"));
        }

        // Shop 3b. DeleteLineUnderSalesman deletes the Num-th line (by RowId) of the active salesmen: its DELETE
        // (one column in the IN list, no FROM) runs. (SQLite does not turn the text @Num into a number to compare it
        // with ROW_NUMBER() as SQL Server does, so on the stand-in it matches no line.)
        [Fact]
        public void DeletingALineUnderASalesmanRunsItsDelete()
        {
            host.Sql("WLTMAIN", "create table if not exists BuyerLine(RowId int, BuyerRowId int, CreateTime datetime)");
            host.Sql("WLTMAIN", "create table if not exists SysUser(Id int, DbStatus int)");
            var reply = Newtonsoft.Json.Linq.JObject.Parse(browser.Post("Shop/DeleteLineUnderSalesman", "Num=1"));
            Assert.Null((string)reply["error"]);
        }

        // Shop 3: a customer taken off a route is deleted where it was found (the shop's default database).
        [Fact]
        public void ACustomerTakenOffARouteIsDeleted()
        {
            host.Sql("WLTMAIN", "create table if not exists StandardBtype(LodeID nvarchar(50), BtypeID nvarchar(50), Sort int, Std0 nvarchar(50), Std30 nvarchar(50))");
            host.Sql("WLTMAIN", "create table if not exists StandardLine(ID nvarchar(50), UpdateTime nvarchar(50))");
            host.Sql("WLTMAIN", "insert into StandardBtype(LodeID, BtypeID) values('SHOP-L1', 'SHOP-B1'), ('SHOP-L1', 'SHOP-B2')");
            Assert.Equal("{\"res\":0,\"msg\":\"删除成功\",\"errmsg\":\"\",\"Data\":null}", browser.Post("Shop/DeleteBtypeLine", "BtypeID=SHOP-B1&LodeID=SHOP-L1"));
            Assert.Equal("SHOP-B2", host.Query("WLTMAIN", "select BtypeID from StandardBtype where LodeID='SHOP-L1'"));
        }

        // Shop 3: the salesman shops of the user's department whose name matches, from the shop's database.
        [Fact]
        public void TheSalesmanShopListKeepsTheDepartmentsShopsOfTheName()
        {
            host.Sql("WLTMAIN", "create table if not exists BuyerSalesmanShopV1(ShopCode nvarchar(50), CompanyName nvarchar(50), DepartmentId nvarchar(50))");
            host.Sql("WLTMAIN", "insert into BuyerSalesmanShopV1 values('SHOP-S1', 'Probe Shop A', '1'), ('SHOP-S2', 'Probe Shop B', '1'), ('SHOP-S3', 'Probe Shop A', '2')");
            var reply = JObject.Parse(browser.Post("Shop/GetSalesmanInfoList", "PageSize=10&startPageIndex=1&BuyerFullName=Shop%20A"));
            Assert.Equal(1, (int)reply["RecordCount"]);
            Assert.Equal("SHOP-S1", (string)Assert.Single((JArray)reply["msg"])["ShopCode"]);
        }

        // Shop 3b. Routes (the edition's GetBtypeLine_BtypeID): the line of each customer asked for.
        [Fact]
        public void TheLinesOfTheCustomersAreListed()
        {
            string cus = "SHOP-L" + Guid.NewGuid().ToString("N").Substring(0, 8);
            host.Sql("TESTDB", "create table if not exists btype(typeId nvarchar(50), FullName nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists LodeCus(Cusid nvarchar(50), Lodeid nvarchar(50))");
            host.Sql("TESTDB", "create table if not exists T_Line(ItemID nvarchar(50), Name nvarchar(50))");
            host.Sql("TESTDB", "insert into btype values('" + cus + "', 'Corner Shop'), ('x" + cus + "', 'Other')");
            host.Sql("TESTDB", "insert into LodeCus values('" + cus + "', 'L" + cus + "')");
            host.Sql("TESTDB", "insert into T_Line values('L" + cus + "', 'North Route')");
            var answer = browser.Post("Shop/GetBtypeLine_BtypeID", "BtypeIDs=" + cus);
            Assert.Contains("\"BtypeName\":\"Corner Shop\",\"LodeID\":\"L" + cus + "\",\"LodeName\":\"North Route\"", answer);
            Assert.DoesNotContain("Other", answer);
        }

        // Shop 4. Excel templates & import
        [Theory]
        [InlineData("ExcelRows[0]=Sheet1&ExcelRows[1]=row")]
        [InlineData("ExcelRows[0]=%E9%9D%A2%E5%8D%95%E6%A8%A1%E6%9D%BF")]
        public void AFaceSheetImportTakesOnlyTheTemplateWithRows(string form)
        {
            Assert.Equal("{\"res\":-1,\"msg\":\"文件格式错误\",\"errmsg\":\"\",\"Data\":null}", browser.Post("Shop/LodeTemplateImportExcel", form));
        }
    }
}
