using System;
using System.Globalization;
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
        [InlineData("GetBTypeBrandYSTotal", "{'BTypeID':'1'}", "[]")]
        [InlineData("GetStatsBoardOfInstantSumReports", "{'DbCode':'D1'}", "{'State':'Error','Value':'传入值错误！'}")]
        [InlineData("GetOneReport", "{'CompanyCode':'C1'}", "{'State':'Error','Value':'传入值错误！'}")]
        [InlineData("UpdateRalmevelCYDatabase", "{'Type':'u1','TZNR':'x'}", "")]
        [InlineData("SubmitPhotoReply", "{'TimeStamp':'1','OMSWebKey':'k'}", "")]
        [InlineData("GetDocuments", "{'TimeStamp':'1','OMSWebKey':'k'}", "")]
        [InlineData("GetDaily", "{'UserID':''}", "\"用户ID不能为空\"")]
        [InlineData("SubmitDispatchBill", "{'CheckCode':'x'}", "error: Web.config has no appSettings entry 'DESKey'.")]
        public void EachGroupChecksItsInputBeforeTheDatabase(string method, string request, string expected)
        {
            Assert.Equal(expected.Replace('\'', '"'), Answer(method, request.Replace('\'', '"')));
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
