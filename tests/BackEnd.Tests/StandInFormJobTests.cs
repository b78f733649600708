using System;
using System.Net;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// Jobs that send a T-SQL form SQLite reads otherwise (a table-qualified SET column, an UPDATE whose
    /// target stands again in FROM, DECLARE with a value, LIKE with a character class), run on the started host.
    /// </summary>
    [Collection("host")]
    public class StandInFormJobTests
    {
        private readonly HostFixture host;
        public StandInFormJobTests(HostFixture host) { this.host = host; }

        private static string NewId() { return Guid.NewGuid().ToString("N").Substring(0, 8); }

        /// <summary>The web service method's answer ("d").</summary>
        private string Answer(string method, JObject request)
        {
            var body = new JObject { ["BelratorValue"] = request.ToString(Formatting.None) };
            using (var r = host.Http.PostAsync(host.BaseUrl + "AndroidWebSevice.asmx/" + method, new StringContent(body.ToString(Formatting.None), Encoding.UTF8, "application/json")).Result)
                return (string)JObject.Parse(r.Content.ReadAsStringAsync().Result)["d"];
        }

        // UpdatePTypeInfo, edition IxreDex_12_0 (configcode): UPDATE tbArticle set tbArticle.Name=@Name, … changes the product named, not the other;
        // UPDATE tbArticleFot set … from tbArticleFot left join tbarticle … copies its class and style to its rows of the four PFTypes. The job then
        // stops at InsertIfNotExist (not in this repository) and answers its failure text.
        [Fact]
        public void UpdatePTypeInfoChangesTheProductsNameCodeAndStyle()
        {
            string db = "SIF" + NewId();
            host.Sql(db, "create table tbArticle(Nbr int, Status int, Code nvarchar(50), ArticleNumber nvarchar(50), Name nvarchar(50), Stamp nvarchar(50), Style int, ClassNbr int, cTime datetime, mTime datetime)");
            host.Sql(db, "create table standardseries(nbr int, name nvarchar(50)); insert into standardseries values(7, 'S-7')");
            host.Sql(db, "insert into tbArticle(Nbr, Code, ArticleNumber, Name, ClassNbr) values(1, 'old', 'A1', 'Old name', 3), (2, 'keep', 'A2', 'Other', 4)");
            host.Sql(db, "create table tbArticleFot(ArticleNumber nvarchar(50), PFType int, ClassNbr int, Style int, mTime datetime); insert into tbArticleFot values('A1', 5981, null, null, null), ('A1', 1, null, null, null), ('A2', 5568, null, null, null)");
            Answer("UpdatePTypeInfo", new JObject
            {
                ["pdaName"] = "p1", ["configcode"] = "IxreDex_12_0", ["connection"] = db, ["articleNumber"] = "A1",
                ["name"] = "New name", ["code"] = "C-9", ["style"] = "S-7", ["skus"] = new JArray(),
            });
            Assert.Equal("A1 C-9 New name 7|A2 keep Other ", host.Query(db, "select group_concat(ArticleNumber || ' ' || Code || ' ' || Name || ' ' || ifnull(Style, ''), '|') from (select * from tbArticle order by Nbr)"));
            Assert.Equal("A1 5981 3 7|A1 1 - -|A2 5568 - -", host.Query(db, "select group_concat(ArticleNumber || ' ' || PFType || ' ' || ifnull(ClassNbr, '-') || ' ' || ifnull(Style, '-'), '|') from tbArticleFot"));
        }

        // UpdatePTypeInfo, edition IxreDex_12_0: a second update of a product with the same SKU barcode inserts no second tbBarCode row.
        [Fact]
        public void UpdatePTypeInfoTwiceKeepsOneRowPerBarcode()
        {
            string db = "SIF" + NewId();
            host.Sql(db, "create table tbArticle(Nbr int, Status int, Code nvarchar(50), ArticleNumber nvarchar(50), Name nvarchar(50), Stamp nvarchar(50), Style int, ClassNbr int, cTime datetime, mTime datetime)");
            host.Sql(db, "create table standardseries(nbr int, name nvarchar(50)); create table tbArticleFot(ArticleNumber nvarchar(50), PFType int, ClassNbr int, Style int, mTime datetime)");
            host.Sql(db, "create table tbBarCode(ArticleNumber nvarchar(50), ColorNo int, BarCode nvarchar(50), SizeNo int)");
            host.Sql(db, "create table tbArticleColor(ArticleNumber nvarchar(50), ColorCode nvarchar(50), ColorName nvarchar(50), Alias nvarchar(50), ColorNo int, cTime datetime, mTime datetime)");
            host.Sql(db, "insert into tbArticle(Nbr, Code, ArticleNumber, Name) values(1, 'C1', 'A1', 'Shirt')");
            var request = new JObject
            {
                ["pdaName"] = "p1", ["configcode"] = "IxreDex_12_0", ["connection"] = db, ["articleNumber"] = "A1", ["name"] = "Shirt", ["code"] = "C1", ["style"] = "S-7",
                ["skus"] = new JArray(new JObject
                {
                    ["colorNo"] = "1", ["picUrl"] = "", ["colorCode"] = "R", ["colorName"] = "Red", ["colorAlias"] = "Red",
                    ["barCodes"] = new JArray(new JObject { ["barCode"] = "690001", ["sizeNo"] = "1" }),
                }),
            };
            Answer("UpdatePTypeInfo", request);
            Answer("UpdatePTypeInfo", request);
            Assert.Equal("A1 0 690001 0", host.Query(db, "select group_concat(ArticleNumber || ' ' || ColorNo || ' ' || BarCode || ' ' || SizeNo, '|') from tbBarCode"));
        }

        // VisitPlanCusInfo (GetBaiFangCusinfo of the installation's edition): DECLARE @LoginID nvarchar(100) = '…' then the customer read by @LoginID.
        [Fact]
        public void VisitPlanCusInfoAnswersTheCustomerTheDeclaredIdNames()
        {
            string customer = "C" + NewId();
            const string erp = "Solvonor_28_3";
            host.Sql(erp, "create table if not exists T_Emp(fnumber nvarchar(50), sparehand2 nvarchar(50))");
            host.Sql(erp, "create table if not exists T_Supplier(fnumber nvarchar(50), chinesename nvarchar(50), BTypeLevel, udf16, udf11, letter, views, udf15, telephone, udf13, udf36, udf28, udf17, udf14, udf20, udf18, udf37, decrib, BTypeFlag, udf06, address, udf10, udf21, udf12, udf01, udf08, dimension, description, udf35, udf27, udf09 int)");
            host.Sql(erp, "create table if not exists t_hardbinding(btype, udf08, deleted); create table if not exists t_item(fname, fnumber, FItemClassID); create table if not exists T_Location(udf21, btypeid)");
            host.Sql(erp, "create table if not exists T_Linkman(fnumber, udf06, deleted, sex, calendar, birthday, duty, describe, businss, department, telephone, email, startdate, decrib, fdcol9, fdcol20, Ranking, udf01, udf02, udf03, BtypeFid, disabled)");
            host.Sql(erp, "create table if not exists T_PersonConnectBF(udf07, udf08, disabled, BTypeFID, BFDate, OperationTime)");
            host.Sql("solvonor_ph_3", "create table if not exists temployee(animalcount, phoneid, endtime, macaddress, starttime)");
            host.Sql(erp, "insert into T_Supplier(fnumber, chinesename, udf09) values('" + customer + "', 'Probe Shop', 0), ('x" + customer + "', 'Other Shop', 0)");
            var reply = JObject.Parse(Answer("VisitPlanCusInfo", new JObject { ["C_ID"] = customer }));
            Assert.Equal("Probe Shop", (string)Assert.Single((JArray)reply["Data"]["ResultData"])["chinesename"]);
        }

        // ImportPeriodPromotionData (console, ERPA8Top_98_3): the periods whose Fexch_name is like '[0-9]%' are read ('5', '8', not 'A1'),
        // and the job goes on to the day's last bill code, whose query is not in this repository.
        [Fact]
        public void ImportPeriodPromotionDataReadsThePeriodsNamedByADigit()
        {
            host.Sql("TESTDB", "create table if not exists h_PTInversion(Fexch_name nvarchar(20), Fval_date datetime, Fexch_date datetime, Fexch_src nvarchar(10), FCcyRateType nvarchar(20))");
            host.Sql("TESTDB", "insert into h_PTInversion values('5', '2024-01-01', '2024-12-31', '10000', 'PO|FISCAL'), ('8 ', '2024-01-01', '2024-12-31', '10000', 'PO|FISCAL'), ('A1', '2024-01-01', '2024-12-31', '10000', 'PO|FISCAL')");
            string answer = new Browser(host).SignIn().Post("WLTManage/ImportPeriodPromotionData", "staDate=2024-02-01&endDate=2024-03-01&btypeids=");
            Assert.Contains("ERPA8Top_98_3.GetCurDateMaxBillCode: the value is not in this repository.", WebUtility.HtmlDecode(answer));
        }
    }
}
