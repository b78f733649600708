using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Members that the editions, the Holders classes and the controllers call on the base class
    /// and that no file of the first commit holds. Where the SQL or the rule a member needs is not
    /// in this repository, the member fails naming itself.
    /// </summary>
    public abstract partial class BaseWEBEditionName
    {
        #region connections

        /// <summary>The system (server-level) connection: appSettings "ConnectionString".</summary>
        public static string SysPath
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The server-level connection string that a helper binds to an account set.</summary>
        private protected string MakeConnection()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>Queries on an account set by name.</summary>
        private protected EditionDatabase DataBaseManage()
        {
            return EditionDatabase.Instance;
        }

        /// <summary>Queries on an account set by name, SQL first (the FunDatabase helper of the editions).</summary>
        private protected FunDatabaseHelper FunDatabase
        {
            get { return FunDatabaseHelper.Instance; }
        }

        #endregion

        #region SQL text

        /// <summary>
        /// SQL text by its key, or the text itself: a one-word key names a fragment that is not in
        /// this repository and fails naming the key; text with spaces or punctuation is SQL and is
        /// returned as given.
        /// </summary>
        private protected string OpenObject(string text)
        {
            if (text != null && text.All(c => char.IsLetterOrDigit(c) || c == '_'))
                throw new KeyNotFoundException("BaseWEBEditionName.OpenObject: the text of \"" + text + "\" is not in this repository.");
            return text;
        }

        /// <summary>Choices of SQL list text.</summary>
        internal static class bllChoice
        {
            /// <summary>
            /// The comma-separated values as a SQL list: each value trimmed, its single quotes
            /// doubled and put between quote, the values joined by separator.
            /// </summary>
            public static string inNum(string values, string quote, string separator)
            {
                IEnumerable<string> items = (values ?? "").Split(',').Select(v => v.Trim()).Where(v => v.Length > 0)
                    .Select(v => quote + v.Replace("'", "''") + quote);
                return string.Join(separator, items);
            }
        }

        #endregion

        #region paged temporary table

        private string temporaryTableName;

        /// <summary>The table that the last CreateTemporaryTableBySql filled (in that account set).</summary>
        private protected string TemporaryTableName
        {
            get
            {
                if (temporaryTableName == null) throw new InvalidOperationException("BaseWEBEditionName.TemporaryTableName: CreateTemporaryTableBySql has not run.");
                return temporaryTableName;
            }
        }

        /// <summary>
        /// Runs CountSql for the total (first column of the first row) and copies the rows of
        /// CurPageSql (a "select ... from (select row_number() ... as RowNumber ...)" text) numbered
        /// StartIndex to EndIndex into a new table of the account set, named by TemporaryTableName.
        /// The table of the previous call is dropped.
        /// </summary>
        private protected void CreateTemporaryTableBySql(string CountSql, string CurPageSql, int StartIndex, int EndIndex, string DBName, out int OutTotal)
        {
            OutTotal = Convert.ToInt32(Ado.Value(DBName, CountSql) ?? 0);
            string previous = temporaryTableName;
            string name = "tmpWebPage_" + Guid.NewGuid().ToString("N");
            string sql = "select * into [" + name + "] from (" + CurPageSql + " as p where p.RowNumber between @StartIndex and @EndIndex) as q";
            if (previous != null) sql = "if object_id(N'" + previous + "') is not null drop table [" + previous + "];\r\n" + sql;
            Ado.Exec(DBName, sql, new[] { new SqlParameter("@StartIndex", StartIndex), new SqlParameter("@EndIndex", EndIndex) });
            temporaryTableName = name;
        }

        /// <summary>Whether a label's units are kept in the temporary unit-label table: the rule is not in this repository.</summary>
        private protected bool IsTempTable(int labelId)
        {
            throw NotInRepository.Rule("BaseWEBEditionName.IsTempTable");
        }

        #endregion

        /// <summary>The account set the edition last worked on (set by the editions).</summary>
        private protected string _DBName;

        /// <summary>The edition's name: its class name (as WEBEditionNameManger knows it).</summary>
        private protected string EditionName
        {
            get { return GetType().Name; }
        }

        #region where-text builders and small helpers the editions share

        private static string AndOr(bool useAnd)
        {
            return useAnd ? " and " : " or ";
        }

        /// <summary>" and field like '%value%'" (" or " when useAnd is false); "" for an empty value.</summary>
        private protected static string GetLikeCondition(bool useAnd, string field, string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            return AndOr(useAnd) + field + " like '%" + value.Replace("'", "''") + "%'";
        }

        /// <summary>" and field = 'value'" (" or " when useAnd is false); "" for an empty value.</summary>
        private protected static string GetFieldCondition(bool useAnd, string field, string value)
        {
            if (string.IsNullOrEmpty(value)) return "";
            return AndOr(useAnd) + field + " = '" + value.Replace("'", "''") + "'";
        }

        /// <summary>" and field in ('a','b')" for comma-separated values; "" when there are none.</summary>
        private protected static string GetInCondition(bool useAnd, string field, string values)
        {
            string list = (values ?? "").GetSQLSplit();
            return list.Length == 0 ? "" : AndOr(useAnd) + field + " in (" + list + ")";
        }

        /// <summary>" and (field like '%a%' or field like '%b%')" for comma-separated key words; "" when there are none.</summary>
        private protected static string GetContainKeyWordWhereStr(bool useAnd, string field, string keyWords)
        {
            string[] words = (keyWords ?? "").Split(',').Select(w => w.Trim()).Where(w => w.Length > 0).ToArray();
            if (words.Length == 0) return "";
            return AndOr(useAnd) + "(" + string.Join(" or ", words.Select(w => field + " like '%" + w.Replace("'", "''") + "%'")) + ")";
        }

        /// <summary>The where fragment with the value put in (single quotes doubled) when use is true and the value is not empty; otherwise "".</summary>
        private protected static string CreateSql(bool use, string fragment, string value)
        {
            if (!use || string.IsNullOrEmpty(value)) return "";
            return string.Format(fragment, value.Replace("'", "''"));
        }

        /// <summary>The order of two names (ordinal).</summary>
        private protected static int CompareSection(string a, string b)
        {
            return string.CompareOrdinal(a, b);
        }

        /// <summary>The parameter object of the stock-report procedure; the parameter names are not in this repository.</summary>
        private protected static object CreateParameters(params object[] values)
        {
            return NotInRepository.Value<object>("BaseWEBEditionName.CreateParameters");
        }

        /// <summary>The message an edition method returns for a failure.</summary>
        private protected static string Err(Exception ex)
        {
            return ex.Message;
        }

        /// <summary>A context on the account set; the first argument names the kind of context (read or write), which one server serves alike.</summary>
        private protected static DbContext DbStart(object contextKind, string DBName)
        {
            return DbContext.Create(DBName);
        }

        /// <summary>The delivery-account texts (bill fields and joins) of the account set; their source is not in this repository.</summary>
        private protected static string[] GetDlyAccInfo(string DBName)
        {
            return NotInRepository.Value<string[]>("BaseWEBEditionName.GetDlyAccInfo");
        }

        /// <summary>The join text of the carload-customer summary; the texts are not in this repository.</summary>
        private protected static string GetBaseJoin(Model.Web_Query.Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string WBillNo, ref string Trainnum, string DBName)
        {
            return NotInRepository.Text("BaseWEBEditionName.GetBaseJoin");
        }

        /// <summary>The product picture addresses of the customer app; their source is not in this repository.</summary>
        private protected static List<Model.Web_Query.ReturnKhtPtypeUrl> GetKhtPtypeUrl()
        {
            return NotInRepository.Value<List<Model.Web_Query.ReturnKhtPtypeUrl>>("BaseWEBEditionName.GetKhtPtypeUrl");
        }

        /// <summary>
        /// Saves a Base64 picture as fileName.jpg under the web root's folder (ServerFilePath) and
        /// returns its address "ServerFilePath/fileName.jpg". The account set's FTP folder option
        /// (optionSql) is not used: no FTP server is configured here.
        /// </summary>
        private protected static string UploadPtypeImage(string base64, string fileName, string ServerFilePath, string optionSql, string DBName)
        {
            string data = base64 ?? "";
            int comma = data.IndexOf(',');
            if (data.StartsWith("data:", StringComparison.OrdinalIgnoreCase) && comma > 0) data = data.Substring(comma + 1);
            string folder = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ServerFilePath.Replace('/', System.IO.Path.DirectorySeparatorChar));
            System.IO.Directory.CreateDirectory(folder);
            string name = fileName + ".jpg";
            System.IO.File.WriteAllBytes(System.IO.Path.Combine(folder, name), Convert.FromBase64String(data));
            return ServerFilePath.TrimEnd('/') + "/" + name;
        }

        /// <summary>A new promotion policy id.</summary>
        private protected static string NewPolicyId()
        {
            return Guid.NewGuid().ToString();
        }

        /// <summary>A new promotion policy id (the name IxreDex_12_0 reads it by).</summary>
        private protected static string ClientNumber
        {
            get { return NewPolicyId(); }
        }

        /// <summary>Writes the policy's conditions; the SQL is not in this repository.</summary>
        private protected static int InsertConditions(string policyId, string conditionId, string conditionType, string DBName, string conditionOption)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertConditions");
        }

        /// <summary>Writes the policy's stores; the SQL is not in this repository.</summary>
        private protected static int InsertStores(string policyId, string storeId, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertStores");
        }

        /// <summary>Writes the policy's items; the SQL is not in this repository.</summary>
        private protected static int InsertItems(string policyId, string itemId, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertItems");
        }

        /// <summary>Writes the policy's sales; the SQL is not in this repository.</summary>
        private protected static int InsertSales(string policyId, string saleId, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertSales");
        }

        /// <summary>Writes the policy's products into the promotion class tables; the SQL is not in this repository.</summary>
        private protected static int InsertPromotionPtype2PromotionClass(BaseWEBEditionName edition, string policyId, string btypeid, string etypeid, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertPromotionPtype2PromotionClass");
        }

        private protected static int InsertPromotionGift2PromotionClass(BaseWEBEditionName edition, string policyId, string typequery, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertPromotionGift2PromotionClass");
        }

        private protected static int InsertPromotionDetail2PromotionClass(BaseWEBEditionName edition, string policyId, string detailType, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertPromotionDetail2PromotionClass");
        }

        private protected static int InsertPromotionStore2PromotionClass(BaseWEBEditionName edition, string policyId, string checktype, string DBName)
        {
            return NotInRepository.Value<int>("BaseWEBEditionName.InsertPromotionStore2PromotionClass");
        }

        /// <summary>Creates the promotion store table when missing; its DDL is not in this repository.</summary>
        private protected static bool CreatePromoStock(string DBName)
        {
            return NotInRepository.Value<bool>("BaseWEBEditionName.CreatePromoStock");
        }

        #endregion

        #region members the Holders classes and the controllers call

        /// <summary>
        /// The display fields (field and join text pairs) configured for the account set; the table
        /// and SQL that hold them are not in this repository.
        /// </summary>
        public virtual string[] GetDisplayFields(string DBName)
        {
            return NotInRepository.Value<string[]>("BaseWEBEditionName.GetDisplayFields");
        }

        /// <summary>Whether the promotion bill numbers of the account set were already set; the SQL is not in this repository.</summary>
        public virtual bool CheckBillNid(BaseWEBEditionName edition, string DBName)
        {
            return NotInRepository.Value<bool>("BaseWEBEditionName.CheckBillNid");
        }

        /// <summary>Resets the promotion bill's numbers for the customer; the SQL is not in this repository.</summary>
        public virtual bool Bb_SetBBillNIDFg(BaseWEBEditionName edition, string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("BaseWEBEditionName.Bb_SetBBillNIDFg");
        }

        /// <summary>
        /// Adds the customer's record to the promotion price table of the bill (the step the
        /// editions run before listing GetPromoPtype); the SQL is not in this repository.
        /// </summary>
        public virtual bool BoolPtomoPtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("BaseWEBEditionName.BoolPtomoPtype(btypeid, ...)");
        }

        /// <summary>
        /// Adds the customer's record to the promotion employee table of the bill (the step the
        /// editions run before listing GetPromoEtype); the SQL is not in this repository.
        /// </summary>
        public virtual bool BoolEtomoEtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("BaseWEBEditionName.BoolEtomoEtype");
        }

        /// <summary>
        /// The account set Newgetdatatable reads its web settings from: the method takes none and
        /// the editions are shared between account sets, so which one is meant is not known here.
        /// </summary>
        protected static string DBName
        {
            get { return NotInRepository.Text("BaseWEBEditionName.DBName"); }
        }

        /// <summary>
        /// Changes a customer card's password (source names the caller, "KHT"): the result code and
        /// message that KhtUserMgtClass hands back. The card store it changes (no account set is
        /// given) and its statement are not in this repository.
        /// </summary>
        public virtual ResultCode ApiModifyPassword(string source, string cardNo, string oldPwd, string newPwd)
        {
            throw NotInRepository.Rule("BaseWEBEditionName.ApiModifyPassword");
        }

        /// <summary>The server connection as configured, not yet bound to an account set.</summary>
        protected static string GetDbConfigNotDeal()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The edition's label text for a key (web console views); the texts are not in this repository.</summary>
        public virtual object getSqlSaveName(string key, object controllerContext)
        {
            return NotInRepository.Text("BaseWEBEditionName.getSqlSaveName(" + key + ")");
        }

        /// <summary>The dispatch cars (paged, total through records); the SQL is not in this repository.</summary>
        public virtual DataTable DispatchWCFGetDispatchCarInfo(string carID, string driverUserID, string dischargerUserIDs, string isStop, string deviceImei, ref int records, int page, int pageSize, string mobileUserID)
        {
            return NotInRepository.Value<DataTable>("BaseWEBEditionName.DispatchWCFGetDispatchCarInfo");
        }

        #endregion
    }

    /// <summary>SQL on an account set by name (a connection string also works), for the editions.</summary>
    internal sealed class EditionDatabase
    {
        public static readonly EditionDatabase Instance = new EditionDatabase();

        public string CreateSqlConn(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        public object ExecuteScalarSql(string DBName, string sql)
        {
            return Ado.Value(DBName, sql);
        }

        public int ExecuteNonQuerySql(string DBName, string sql)
        {
            return Ado.Exec(DBName, sql);
        }

        public DataTable GetDataTable(string DBName, string sql)
        {
            return Ado.Set(DBName, sql).ToDataTable();
        }
    }

    /// <summary>SQL first, then the account set: queries and counts for the editions.</summary>
    internal sealed class FunDatabaseHelper
    {
        public static readonly FunDatabaseHelper Instance = new FunDatabaseHelper();

        /// <summary>A query not yet bound to an account set.</summary>
        public sealed class Query
        {
            public string Sql;
            public string DBName;
        }

        /// <summary>The number that the count query returns.</summary>
        public int GetCount(string sql, string DBName)
        {
            return Convert.ToInt32(Ado.Value(DBName, sql) ?? 0);
        }

        public DataTable GetDataTable(string sql, string DBName)
        {
            return Ado.Set(DBName, sql).ToDataTable();
        }

        public Query GetDBObject(string sql)
        {
            return new Query { Sql = sql };
        }

        public Query GetDBObject(string sql, string DBName)
        {
            return new Query { Sql = sql, DBName = DBName };
        }

        /// <summary>The query bound to the account set.</summary>
        public Query ConWhere(Query query, string DBName)
        {
            return new Query { Sql = query.Sql, DBName = DBName };
        }

        public DataTable GetDataTable(Query query)
        {
            return GetDataTable(query.Sql, query.DBName);
        }

        public int GetRowsCount(DataTable table)
        {
            return table == null ? 0 : table.Rows.Count;
        }
    }
}
