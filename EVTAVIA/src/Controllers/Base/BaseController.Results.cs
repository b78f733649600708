using System;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Xml.Serialization;
using log4net;
using Newtonsoft.Json;

namespace EVTAVIA.Controllers
{
    /// <summary>
    /// The answers the actions build: JSON text, JSON results and the envelopes of each page's
    /// protocol, plus the request readers and the log.
    /// </summary>
    public partial class BaseController
    {
        protected static readonly ILog log = LogManager.GetLogger(typeof(BaseController));

        /// <summary>The text of value as JSON (a string that already is text is written as it is).</summary>
        protected static string ToJsonText(object value)
        {
            return value as string ?? JsonConvert.SerializeObject(value);
        }

        // JSON text of a result.
        public string ToJson(object value) { return ToJsonText(value); }
        public string getJson(object value) { return ToJsonText(value); }
        public string ReturnJson(object value) { return ToJsonText(value); }
        public string JsonToStr(object value) { return ToJsonText(value); }
        public string JsonString(object value) { return ToJsonText(value); }
        public string rowsToJson(object value) { return ToJsonText(value); }
        public string GetJsonResult(object value) { return ToJsonText(value); }
        public string GetReturnString(object value) { return ToJsonText(value); }
        public string JsonByODEntity(object value) { return ToJsonText(value); }
        public string JsonForObject(object value) { return ToJsonText(value); }
        public string EntityToJsonAPI(object value) { return ToJsonText(value); }
        public string ConvertResult<T>(T value) { return ToJsonText(value); }
        public string ConvertCommonResultToJson(object value) { return ToJsonText(value); }

        public string SerializerXml(WebResResult result)
        {
            // The envelope is a bag of named fields, so its XML is the XML of its JSON object.
            var doc = JsonConvert.DeserializeXmlNode(ToJsonText(result), "result");
            return doc.OuterXml;
        }

        public string JsonResult(object value) { return ToJsonText(value); }
        public string FormatException(Exception ex) { return ex.Message; }

        /// <summary>
        /// JSON text of tables and values, as the report pages ask for it (DataToJson.Serialize(...));
        /// a call DataToJson(value) is BaseControllerCore.DataToJson.
        /// </summary>
        public static class DataToJson
        {
            public static string Serialize(object value) { return JsonConvert.SerializeObject(value); }
            public static string DataToJSON(object value) { return JsonConvert.SerializeObject(value); }
            public static string DataToJSON(DataTable rows, int total) { return JsonConvert.SerializeObject(new { total, rows }); }
            public static string DataTableToMuiltJsonUI(DataTable rows, int total) { return JsonConvert.SerializeObject(new { total, rows }); }
        }

        /// <summary>
        /// The JSON text of an answer, as the daily-style pages write it (Json.ReturnResult(...));
        /// a call Json(value) is the MVC JSON result.
        /// </summary>
        public static class Json
        {
            public static string ReturnResult(object value) { return JsonConvert.SerializeObject(value); }
        }

        // Envelopes.
        public WebResResult GetInstanceForWebResult() { return new WebResResult(); }
        public WebResResult RequestResult { get { return new WebResResult(); } }
        public AjaxTableResult<object> GetDefaultAjaxTableResult() { return new AjaxTableResult<object>(); }

        public ResponseData ExceptionMsgData(Exception ex)
        {
            return new ResponseData { status = ERROR, msg = ex.Message };
        }

        public ResponseData ErrorMsg(string message)
        {
            return new ResponseData { status = ERROR, msg = message };
        }

        public ResponseData ReturnResponseData(string message, int code, string detail)
        {
            return new ResponseData { code = code, msg = message, Message = detail };
        }

        /// <summary>The key of the message field in the KHT answers.</summary>
        public string MSGKey { get { return "MSGKey"; } }

        /// <summary>status values of ResponseData.</summary>
        public string SUCCESS { get { return "success"; } }
        public string ERROR { get { return "error"; } }

        public string APIResult(object code, string message = "", object data = null)
        {
            return ToJsonText(new { code, message, data });
        }

        public string JsonResultData(object code, object message)
        {
            return ToJsonText(new { code, message });
        }

        public string ResponseToJson(object flag, int rowCount, decimal totalCount, DataTable rows)
        {
            return ToJsonText(new { flag, rowCount, totalCount, rows });
        }

        public string ResponseToJson(object flag, string message, string id)
        {
            return ToJsonText(new { flag, message, id });
        }

        public object CreateErrorCommonResult(object code, string message, string title)
        {
            return new { code, message, title };
        }

        public object CreateWltDataBoardByDispatchReportModel_DetailDataResult(int code, int totalCount, decimal ms, DataTable data)
        {
            return new { code, totalCount, ms, data };
        }

        public string DataTableToGridJsonString(DataTable table, int total)
        {
            return ToJsonText(new { total, rows = table });
        }

        public string getErrMsg(Exception ex) { return ToJsonText(new { success = false, msg = ex.Message }); }
        public string getRetMsg(object message) { return ToJsonText(new { msg = message }); }
        public string GetEX(Exception ex) { return ex.ToString(); }
        public string JSON_ERROR(Exception ex) { return ToJsonText(new { success = false, msg = ex.Message }); }
        public string JSON_SUCCESS { get { return ToJsonText(new { success = true }); } }
        public string JSON_CHECK { get { return ToJsonText(new { success = false, msg = "checked" }); } }
        public string JSON_PROMOTIONED { get { return ToJsonText(new { success = false, msg = "promoted" }); } }
        public string JSON_TYPELOST { get { return ToJsonText(new { success = false, msg = "type" }); } }
        public string JSON_STANSUCCESS { get { return ToJsonText(new { success = true }); } }
        public string JSON_STANFAILD { get { return ToJsonText(new { success = false }); } }
        /// <summary>The two kinds of promotion bill the save action handles (its "type" field).</summary>
        public string JSON_TYPE1 { get { return "1"; } }
        public string JSON_TYPE2 { get { return "2"; } }

        // ActionResults.
        public ActionResult AjaxJson(object value) { return Json(value, JsonRequestBehavior.AllowGet); }
        public ActionResult AjaxJsonResult(string message) { return Json(new { msg = message }, JsonRequestBehavior.AllowGet); }
        public ActionResult AjaxMessage(Exception ex) { return Json(new { code = "error", msg = ex.Message }, JsonRequestBehavior.AllowGet); }
        public ActionResult AjaxMessage(object code, object message) { return Json(new { code, msg = message }, JsonRequestBehavior.AllowGet); }
        public ActionResult EasyUIJsonResult(object result) { return Json(new { result = result == null ? null : result.ToString() }, JsonRequestBehavior.AllowGet); }
        public ActionResult JsonRecord(object success) { return Json(new { success }, JsonRequestBehavior.AllowGet); }
        public ActionResult JsonRecord(object success, object message) { return Json(new { success, msg = message }, JsonRequestBehavior.AllowGet); }
        public ActionResult JsonResulterrMsg(object code, string message) { return Json(new { code, msg = message }, JsonRequestBehavior.AllowGet); }
        public ActionResult PackJson(object status, string message) { return Json(new { status, msg = message }, JsonRequestBehavior.AllowGet); }
        public ActionResult DataJsonResult() { return Json(new { }, JsonRequestBehavior.AllowGet); }
        public ActionResult DataJsonResult(object value) { return Content(ToJsonText(value), "application/json"); }
        public ActionResult JsonContent(object value) { return Content(ToJsonText(value), "application/json"); }
        public ActionResult ResultToJson(string value) { return Content(value, "application/json"); }
        public ActionResult RemoteResult(string value) { return Content(value); }
        public ActionResult Success(string message) { return Content(message); }
        public ActionResult WriteResult(string value) { return Content(value); }
        public ActionResult ContentZxt(Controller controller, string value) { return Content(value); }
        public ActionResult ResultJsonJA(Controller controller, string value) { return Content(value); }
        public ActionResult WLTGJsonResult(Controller controller, string value) { return Content(value); }
        public ActionResult WriteTraderInfo(Controller controller, ActionResult result) { return result; }
        public ActionResult View1() { return View(); }

        /// <summary>Where a page needs a login: the web login page.</summary>
        public ActionResult LoginOrLoseView(HttpRequestBase request)
        {
            return RedirectToAction("V_Login", "Login");
        }

        // Request readers.
        public string Request_All(string name) { return Request[name]; }
        public string Params(string name) { return Request.Params[name]; }
        public string GetRequestValue(string name) { return Request[name]; }
        public string GetString(string name) { return Request[name]; }
        public string ReadCookie(string name)
        {
            HttpCookie cookie = Request.Cookies[name];
            return cookie == null ? null : HttpUtility.UrlDecode(cookie.Value);
        }

        /// <summary>The caller's token: the "token" header, else the "token" field.</summary>
        public string GetApiToken(HttpRequestBase request) { return request.Headers["token"] ?? request["token"]; }
        public string GetBelratorJsonToken() { return GetApiToken(Request); }
        /// <summary>The address of the request, as the log records it.</summary>
        public string GetLogWebUrl(HttpRequestBase request) { return request.Url == null ? "" : request.Url.ToString(); }
        public string GetLocalizedLanguage() { return Request.UserLanguages == null || Request.UserLanguages.Length == 0 ? "" : Request.UserLanguages[0]; }
        public HttpContextBase Context { get { return base.HttpContext; } }

        /// <summary>An interface call is let through only for a signed-in user.</summary>
        public bool SecurityVisit(int level, string sourceFlag) { return HasTicket; }

        public bool IsStrEmpty(string value) { return string.IsNullOrWhiteSpace(value); }

        // The log.
        public string LogHeaderBuild(int level)
        {
            return string.Format("[{0}] {1} {2} ", level, TicketUserName, Request == null || Request.Url == null ? "" : Request.Url.AbsolutePath);
        }

        public void WriteLog(object message) { log.Info(message); }

        public void AddOperateLogInfoForErrors(string message, string detail, object request)
        {
            log.Error(message + " " + detail + " " + JsonConvert.SerializeObject(request));
        }

        /// <summary>POSTs data as JSON to url and answers the response text.</summary>
        public string Post_Request(string url, object data)
        {
            using (var client = new WebClient())
            {
                client.Encoding = Encoding.UTF8;
                client.Headers[HttpRequestHeader.ContentType] = "application/json";
                return client.UploadString(url, ToJsonText(data));
            }
        }

        /// <summary>A copy of a table's structure, without its rows (GetBindingPnoneMode adds the rows of its page).</summary>
        public DataTable DataCopy(DataTable table) { return table == null ? null : table.Clone(); }
    }
}
