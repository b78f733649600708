using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using DBUtility.PhoneInterface;
using Model.JsonClass;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RALMEVEL.HashObject;

namespace BLL.Interface
{
    /// <summary>
    /// The helpers the business classes share: the edition class for a request, paging, and the
    /// replies (HashObject) they send back.
    /// </summary>
    public partial class BaseInterfaceBLL
    {
        /// <summary>Codes, texts and conversions of the customer-list and stock classes.</summary>
        protected readonly PhoneGlobal g = new PhoneGlobal();

        #region edition class of a request
        /// <summary>
        /// The edition class (BasePhoneInterface) named by <paramref name="editionOrJson"/>: an
        /// edition name, or a request's JSON that carries an EditionName.
        /// </summary>
        public static BasePhoneInterface ToBasePhoneInterface(string editionOrJson)
        {
            return PhoneInterFactory.CreatePhoneInterface(editionOrJson);
        }

        /// <summary>
        /// The request as JSON, the form the edition factory reads the EditionName from (text is
        /// taken as it is: an edition name or JSON already).
        /// </summary>
        public static string ToBasePhone(object model)
        {
            return model as string ?? JsonConvert.SerializeObject(model);
        }

        public BasePhoneInterface GetPhoneInterfaceClass(string editionOrJson)
        {
            return ToBasePhoneInterface(editionOrJson);
        }

        public BasePhoneInterface GetPhoneInterface(string editionOrJson)
        {
            return ToBasePhoneInterface(editionOrJson);
        }

        public BasePhoneInterface CreateBasePhoneInterface(string editionOrJson)
        {
            return ToBasePhoneInterface(editionOrJson);
        }

        public BasePhoneInterface GetDBModelByUserCode(string editionOrJson)
        {
            return ToBasePhoneInterface(editionOrJson);
        }

        public BasePhoneInterface BasePhoneInterceClass(string editionOrJson)
        {
            return ToBasePhoneInterface(editionOrJson);
        }

        /// <summary>
        /// The edition class for a request: the EditionName it carries, else (as the factory does)
        /// the web app's setting EditionName (the edition of this installation).
        /// </summary>
        public static BasePhoneInterface PhoneOf(object model)
        {
            return ToBasePhoneInterface(model == null ? "" : ToBasePhone(model));
        }

        /// <summary>The first day of the current month (the start of the data-board periods).</summary>
        public static string MonthStart
        {
            get { return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).ToString(DateFormat); }
        }

        /// <summary>Today (the end of the data-board periods).</summary>
        public static string Today
        {
            get { return DateTime.Today.ToString(DateFormat); }
        }

        /// <summary>A success reply (code 成功) carrying <paramref name="data"/>.</summary>
        public static HashObject Reply(object data)
        {
            return HashObject.Fill(new HashObject(), HashObject.成功, HashObject.成功, "", "", data);
        }

        /// <summary>The EditionName the request carries ("" when none).</summary>
        public string GetEditionName(object model)
        {
            return PhoneInterFactory.GetEditionName(ToBasePhone(model));
        }

        /// <summary>The request's PageIndex (counted from 1; 1 when it sends none).</summary>
        public int GetPageIndex(object model)
        {
            JToken token = JObject.FromObject(model).GetValue("PageIndex", StringComparison.OrdinalIgnoreCase);
            int page;
            return token != null && int.TryParse(token.ToString(), out page) ? page : 1;
        }

        /// <summary>The request's field <paramref name="name"/> as text (any case; "" when it sends none).</summary>
        public static string FieldOf(object model, string name)
        {
            JToken token = model == null || model is string ? null : JObject.FromObject(model).GetValue(name, StringComparison.OrdinalIgnoreCase);
            return token == null || token.Type == JTokenType.Null ? "" : token.ToString();
        }

        /// <summary>
        /// The account set (database) a request names in its DbName, else the web app's setting
        /// DbName (the account set of this installation), as PhoneOf does for the edition.
        /// </summary>
        public static string DbNameOf(object model)
        {
            string dbName = FieldOf(model, "DbName");
            return dbName.Length > 0 ? dbName : ConfigurationManager.AppSettings["DbName"] ?? "";
        }
        #endregion

        #region edition calls of the boss reports
        public static DataSet ToDataSet(BasePhoneInterface phone, GetBalanceSheetReport model)
        {
            return phone.GetBalanceSheetReport(model);
        }

        public static DataSet ToIncomeStatementReport(BasePhoneInterface phone, GetIncomeStatementReport model)
        {
            return phone.GetIncomeStatementReport(model);
        }

        /// <summary>The receivables waiting for collection of one customer between two dates.</summary>
        public static DataTable ToBTypeWaitBillGatherList(BasePhoneInterface phone, DateTime startDate, string endDate, string limitCompanySearch, string autoQuerySubCompany, string bTypeRequestId)
        {
            GetBTypeWaitBillGatherListModel model = new GetBTypeWaitBillGatherListModel();
            model.start = startDate.ToString(DateFormat);
            model.end = endDate;
            model.CompanyCode = limitCompanySearch;
            model.SearchBType = bTypeRequestId;
            model.IsBTypeFilter = autoQuerySubCompany == "1";
            return phone.GetBTypeWaitBillGatherList(model);
        }

        public DataTable ToGetPriceTrackOnline(BasePhoneInterface phone, GetPriceTrackOnLineRootObject model)
        {
            return phone.GetPriceTrackOnLine(model);
        }
        #endregion

        #region tables
        /// <summary>Date format of the dates the replies carry.</summary>
        public const string DateFormat = "yyyy-MM-dd";

        /// <summary>The column list that CutTheDataTable keeps when the caller names none ("": all).</summary>
        protected const string apRetRows = "";

        /// <summary>The data of a reply that carries none.</summary>
        protected const string AjaxPublicCommandJson = "";

        /// <summary>Name of the date column of the price-track chart.</summary>
        protected const string GetPriceTrackOnLineHash = "PriceDate";

        /// <summary>Points of the price-track chart per page.</summary>
        protected const int EachPage5SegmentationDate = 5;

        public DataTable createNewDataTable()
        {
            return new DataTable();
        }

        /// <summary>Separator of the column lists CutTheDataTable reads.</summary>
        public string GetPublicCommand()
        {
            return ",";
        }

        /// <summary>The format CutTheDataTable writes date columns with.</summary>
        public string GetDateTimeCommand()
        {
            return "yyyy-MM-dd HH:mm:ss";
        }

        /// <summary>Page <paramref name="page"/> (from 0) of NewPageSize rows.</summary>
        public DataTable CutTheDataTable(DataTable dt, int page)
        {
            return GetPageTable(dt, page);
        }

        /// <summary>
        /// The table with only the columns named in <paramref name="columns"/> (separated by
        /// <paramref name="separator"/>) that it has, in that order; an empty list keeps them all.
        /// </summary>
        public DataTable CutTheDataTable(string separator, DataTable dt, string columns)
        {
            string[] names = (columns ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries)
                .Select(c => c.Trim()).Where(dt.Columns.Contains).ToArray();
            return names.Length == 0 ? dt : dt.DefaultView.ToTable(false, names);
        }

        /// <summary>A copy of the table whose date columns are text in <paramref name="format"/>.</summary>
        public DataTable CutTheDataTable(string format, DataTable dt)
        {
            DataTable result = dt.Clone();
            foreach (DataColumn column in result.Columns)
            {
                if (column.DataType == typeof(DateTime))
                {
                    column.DataType = typeof(string);
                }
            }
            foreach (DataRow row in dt.Rows)
            {
                result.Rows.Add(row.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString(format) : v).ToArray());
            }
            return result;
        }

        public static DataTable GetDatasTable(BaseInterfaceBLL bll, DataTable dt, int page)
        {
            return bll.GetPageTable(dt, page);
        }

        public static DataTable CreateMyDataSoure(BaseInterfaceBLL bll, DataTable dt, int page)
        {
            return bll.GetPageTable(dt, page);
        }

        public static DataTable ToGetToPage(BaseInterfaceBLL bll, DataTable dt, int page)
        {
            return bll.GetPageTable(dt, page);
        }

        public DataTable GetPageData(DataTable dt, int page)
        {
            return GetPageTable(dt, page);
        }

        /// <summary>The first <paramref name="last"/> + 1 rows (rows 0 to <paramref name="last"/>).</summary>
        public DataTable CutDataTableTopNumber(DataTable dt, int last)
        {
            return GetPageTables(dt, 0, last + 1);
        }

        /// <summary>The first <paramref name="count"/> columns (all when it is not between 1 and the column count).</summary>
        public DataTable GetResultTable(DataTable dt, int count)
        {
            if (count <= 0 || count >= dt.Columns.Count)
            {
                return dt;
            }
            return dt.DefaultView.ToTable(false, dt.Columns.Cast<DataColumn>().Take(count).Select(c => c.ColumnName).ToArray());
        }

        /// <summary>The rows ordered so that rows of one value of <paramref name="column"/> stand together (first-seen order).</summary>
        public DataTable DataTableGroupByColumn(DataTable dt, string column)
        {
            DataTable result = dt.Clone();
            foreach (var group in dt.Rows.Cast<DataRow>().GroupBy(r => Convert.ToString(r[column])))
            {
                foreach (DataRow row in group)
                {
                    result.ImportRow(row);
                }
            }
            return result;
        }

        /// <summary>The rows ordered by the date column <paramref name="dateColumn"/>, the order a chart line takes; at most <paramref name="points"/> rows per page were kept by the paging before.</summary>
        public DataTable ToGetChartCane(string dateColumn, DataTable dt, int points)
        {
            if (!dt.Columns.Contains(dateColumn))
            {
                return dt;
            }
            DataView view = dt.DefaultView;
            view.Sort = dateColumn + " ASC";
            return view.ToTable();
        }

        /// <summary>The table with a column <paramref name="jsonColumn"/> holding each row as JSON.</summary>
        public DataTable DataTableToJson(DataTable dt, string jsonColumn)
        {
            DataTable result = dt.Copy();
            if (!result.Columns.Contains(jsonColumn))
            {
                result.Columns.Add(jsonColumn, typeof(string));
                foreach (DataRow row in result.Rows)
                {
                    row[jsonColumn] = JsonConvert.SerializeObject(dt.Columns.Cast<DataColumn>().ToDictionary(c => c.ColumnName, c => row[c.ColumnName]));
                }
            }
            return result;
        }

        /// <summary>The rows as a JSON array.</summary>
        public string ConvertDataTableToJsonArry(DataTable dt)
        {
            return JsonConvert.SerializeObject(dt);
        }

        /// <summary>The rows as objects of T, columns matched to properties by name.</summary>
        public List<T> DataTableToList<T>(DataTable dt) where T : new()
        {
            return dt == null ? new List<T>() : JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(dt));
        }

        /// <summary>Page <paramref name="page"/> (from 0) with a CheckUrl column: the appSetting CheckUrl with the row's first value.</summary>
        public DataTable AddCheckUrl(DataTable dt, int page)
        {
            return AddUrlColumn(GetPageTable(dt, page), "CheckUrl", ConfigurationManager.AppSettings["CheckUrl"]);
        }

        /// <summary>
        /// The table with a QRCodeUrl column: the appSetting QRCodeUrl formatted with the row's first
        /// value ({0}) and the code size ({1}).
        /// </summary>
        public DataTable AddQRCodeUrlForDataTable(DataTable dt, int size)
        {
            return AddUrlColumn(dt, "QRCodeUrl", ConfigurationManager.AppSettings["QRCodeUrl"], size);
        }

        private static DataTable AddUrlColumn(DataTable dt, string column, string format, params object[] more)
        {
            if (!dt.Columns.Contains(column))
            {
                dt.Columns.Add(column, typeof(string));
            }
            foreach (DataRow row in dt.Rows)
            {
                row[column] = string.IsNullOrEmpty(format) || dt.Columns.Count < 2 ? "" : string.Format(format, new[] { row[0] }.Concat(more).ToArray());
            }
            return dt;
        }
        #endregion

        #region replies
        public HashObject GetErrorCodeModel()
        {
            return new HashObject();
        }

        public HashObject GetNewHashObject()
        {
            return new HashObject();
        }

        public HashObject GetHashTable()
        {
            return new HashObject();
        }

        /// <summary>A reply whose request was handled (status 成功); the outcome goes in its code.</summary>
        public HashObject GetRequestOkHashBase()
        {
            HashObject hash = new HashObject();
            hash[HashObject.StatusKey] = HashObject.成功;
            return hash;
        }

        public HashObject GetNoticeModel(HashObject hash, string code, string message, string detail, object data)
        {
            return HashObject.Fill(hash, HashObject.成功, code, message, detail, data);
        }

        public HashObject GetHashObject(HashObject hash, string code, string message)
        {
            return GetHashObject(hash, code, message, "", "");
        }

        public HashObject GetHashObject(HashObject hash, string code, string message, string detail, object data)
        {
            return HashObject.Fill(hash, HashObject.成功, code, message, detail, data);
        }

        public HashObject CreateHashObject(HashObject hash, string code, string message, string detail, object data)
        {
            return HashObject.Fill(hash, HashObject.成功, code, message, detail, data);
        }

        /// <summary>The request status of the dispatch replies: the request was handled, the outcome is in the code.</summary>
        protected const string M_Result_Info_Failure = HashObject.成功;
        protected const string RE_OK = HashObject.成功;
        protected const string RE_ERROR = HashObject.失败;
        protected const string ERR_PGM_ABEND = "The request stopped on an error: ";
        protected const string ERR_PARA_FAIL = "A parameter of the request is missing or wrong.";

        public HashObject CHashObj(string status, string code, string message, string detail, object data)
        {
            return HashObject.Fill(new HashObject(), status, code, message, detail, data);
        }

        /// <summary>The text of a message or code as it goes into a reply.</summary>
        public string HandleMsg(string message)
        {
            return message ?? "";
        }

        public string ExceptionHanding(Exception ex)
        {
            return ex.ToString();
        }

        public int LengthHeng(string text)
        {
            return (text ?? "").Length;
        }

        /// <summary>A value the phone app sends DES-encrypted (DBUtility.DESEncrypt's key).</summary>
        public string DeCrypt(string text)
        {
            return DBUtility.DESEncrypt.Decrypt(text);
        }

        /// <summary>
        /// The reply of the boss reports: the code of <paramref name="code"/>, its name as the
        /// message, and <paramref name="Model"/> as the data.
        /// </summary>
        public static HashObject ReturnHashObject(WLT.ErrorCodeAndMsgEnum code, object Model = null)
        {
            return HashObject.Fill(new HashObject(), HashObject.成功, ((int)code).ToString(), code.ToString(), "", Model ?? "");
        }
        #endregion

        #region workflow and events
        /// <summary>Which workflow list the request asks for (AuditTypeEnum.审批发起 or 审批单据).</summary>
        public void CheckMethodResultStatus(WorkflowRequestModel model, string auditType)
        {
            model.AuditTypeEnum = auditType;
        }

        /// <summary>
        /// The name of the event <paramref name="eventId"/>: the web app's setting Event.&lt;id&gt;,
        /// else the id itself (the caller names the known events).
        /// </summary>
        public string GetEventInfoByEventID(string dbName, string eventId)
        {
            return ConfigurationManager.AppSettings["Event." + eventId] ?? eventId;
        }
        #endregion

        #region trial period
        /// <summary>
        /// Whether the trial period of the product <paramref name="productCode"/> is over ("true"):
        /// only the registration authority can lift it, and none answers this installation (its
        /// stand-in refuses every registration), so the trial counts as over.
        /// </summary>
        public string TrialPeriodExpired(string productCode, object context)
        {
            return "true";
        }
        #endregion

        #region base settings of the dispatch app
        public partial class WebResResult
        {
            /// <summary>The result code (ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum).</summary>
            [JsonProperty("result")]
            public int Result { get; set; }

            [JsonProperty("message")]
            public object Message { get; set; }
        }

        /// <summary>
        /// The base setting <paramref name="name"/> of the dispatch app for the account set
        /// <paramref name="dbName"/>, as the JSON of a WebResResult: the web app's setting
        /// "name.dbName" (or "name"); result Fail with a message when neither is set.
        /// </summary>
        public string GetBaseJsonData(string name, string dbName)
        {
            WebResResult res = new WebResResult();
            string value = ConfigurationManager.AppSettings[name + "." + dbName] ?? ConfigurationManager.AppSettings[name];
            if (value == null)
            {
                res.Result = (int)ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Fail;
                res.ErrorCode = 1;
                res.Message = "The base setting " + name + " of " + dbName + " is not set.";
                res.Error = res.Message.ToString();
            }
            else
            {
                res.Result = (int)ZenraRo.WebCallPubClass.RALMEVELBaseCodeEnum.Success;
                res.Message = "";
                res.Data = value;
            }
            return JsonConvert.SerializeObject(res);
        }
        #endregion
    }
}
