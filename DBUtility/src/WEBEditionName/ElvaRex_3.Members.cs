using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;
using System.Linq;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// After them: AddPtypeGroupSet on this edition's own table, and the helpers the
    /// edition's own pieces call.
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            return new PunchListQuery().GetBelratorBtypeTable(model, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            return new PunchListQuery().GetBelratorCarLoadBillIndex(clbi, page, pageSize, ref count, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            return new PunchListQuery().GetBelratorUser(page, pagesize, ref count, type, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {
            return new PunchListQuery().GetData(page, pagesize, ref count, loginid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            return new PunchListQuery().DelJurisdiction(num, rightid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanning(string billid, string DBName)
        {
            return new PunchListQuery().DelCallPlanning(billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            return new PunchListQuery().GetCallPlanningDetailList(page, pagesize, ref count, billid, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            return new PunchListQuery().DelCallPlanningCustomer(billid, customerid, num, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            return new PunchListQuery().GetEmBaiCusPlanById(billid, ref sort, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            return new PunchListQuery().GetExcelData(loginId, cusname, nub, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            return new IxreDex_12_0().DelSimpleCallPlanning(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanningDetailList(billid, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            return new IxreDex_12_0().GetNewSimpleCallPlanningList(billid, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            return new PunchListQuery().SaveStockSituationData(PtypeID, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// PtypeGroupSet (PtypeId, TypeId), the table its DelPtypeGroupSet uses; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            return EditionExecuteEach(DBName, "insert into PtypeGroupSet(PtypeId, TypeId) select @Group, @Item"
                + " where not exists(select 1 from PtypeGroupSet where PtypeId=@Group and TypeId=@Item)", ptypeid, commodityBtypeid);
        }
        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The SQL of the promotion tables (see PromoDalService).</summary>
        private static readonly PromoDalService _dalService = new PromoDalService();

        private bool IsNumeric(string value)
        {
            double d;
            return double.TryParse((value ?? "").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d);
        }

        /// <summary>The connection string of the account set.</summary>
        private string SqlConfig(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        private string getDbConn(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        private string ConnectionStringLocalTransaction(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>The master database (the add-on's main database: appSettings "WltMaster", else catalog WLTMAIN).</summary>
        private string GetMasterConnection(string DBName)
        {
            return DbConnectionProvider.Default.GetWltMasterDbConnection();
        }

        private string[] GetwareHouseIDAndCODE(string DBName)
        {
            return NotInRepository.Value<string[]>("ElvaRex_3.GetwareHouseIDAndCODE");
        }

        private bool BuildPromoSql(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("ElvaRex_3.BuildPromoSql");
        }

        private bool BuildPromoStockSql(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("ElvaRex_3.BuildPromoStockSql");
        }

        private bool RepeatGiftItem(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("ElvaRex_3.RepeatGiftItem");
        }

        /// <summary>The rows of the SQL with @names bound to values (names and values in the same order).</summary>
        private DataTable GetDataTableBySql(ARPSql sql, string[] names, string[] values, string tableName)
        {
            DataTable table = Ado.Set(sql.DBName, sql.Sql, ARPBilllQueryDAL.Parameters(names, values)).ToDataTable();
            table.TableName = tableName;
            return table;
        }

        /// <summary>"a=b|c=d" as its parts.</summary>
        private string[] parametersSplit(string text)
        {
            return (text ?? "").Split('|');
        }

        /// <summary>The parts joined again with "|".</summary>
        private string parametersSplit(string[] parts)
        {
            return string.Join("|", parts);
        }

        private string GetBillTableName(string billType, string DBName)
        {
            return NotInRepository.Text("ElvaRex_3.GetBillTableName");
        }

        private string GetCarLoadMapBtypeTableSummary_Search(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string join, ref string limit, string DBName)
        {
            return NotInRepository.Text("ElvaRex_3.GetCarLoadMapBtypeTableSummary_Search");
        }

        private string GetStringPagingSqlUnionGetPartPageNew(string tableName, string fieldStrs, string keyField, int pageIndex, string tableConditionStr)
        {
            throw NotInRepository.Rule("ElvaRex_3.GetStringPagingSqlUnionGetPartPageNew");
        }

        private string[] GetCarLoadBillCountIDs(ElvaRex_3 edition, string DBName)
        {
            return NotInRepository.Value<string[]>("ElvaRex_3.GetCarLoadBillCountIDs");
        }

        private DataTable GetSupplyRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetSupplyRightInfoSelectList");
        }

        private DataTable GetSupplyOrderRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetSupplyOrderRightInfoSelectList");
        }

        private DataTable GetPOrderRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetPOrderRightInfoSelectList");
        }

        private DataTable GetPOutSheetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetPOutSheetRightInfoSelectList");
        }

        private DataTable GetOrderRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetOrderRightInfoSelectList");
        }

        private DataTable GetCommissionRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ElvaRex_3.GetCommissionRightInfoSelectList");
        }

        /// <summary>A where fragment for a right kind; its rule is not in this repository.</summary>
        private string InParam(string rightKind, bool include, string field, string ids)
        {
            throw NotInRepository.Rule("ElvaRex_3.InParam");
        }

        /// <summary>Takes a picture from a video; no video tool is part of this program.</summary>
        private string ConvertVideoToImage(string filePath, string name, string sqlXytc, string sqlInsertOrUpdate, string DBName)
        {
            throw NotInRepository.Rule("ElvaRex_3.ConvertVideoToImage");
        }

        /// <summary>
        /// The page's end bound added to a query whose text ends in its where clause and already
        /// holds the start bound (rows numbered by field from 1, page 0-based).
        /// </summary>
        private string SelectPageData(int page, int pageSize, string sql, string field, string extra)
        {
            return sql + " AND " + field + " <= " + ((page + 1) * pageSize) + " " + extra;
        }

        /// <summary>The filter with "field value" added: the values (split on separator) as a quoted list when a separator is given.</summary>
        private string SetFilter(string filter, string field, string value, string separator = null)
        {
            string v = separator == null ? "'" + (value ?? "").Replace("'", "''") + "'"
                : "(" + string.Join(",", (value ?? "").Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries).Select(x => "'" + x.Trim().Replace("'", "''") + "'")) + ")";
            return (filter ?? "") + " AND" + field + v;
        }

        /// <summary>The server-level connection string that FormatDbName binds to an account set.</summary>
        private static string connectionString
        {
            get { return DbConnectionProvider.DefaultConnection; }
        }

        /// <summary>The connection string with its catalog set to the account set.</summary>
        private static string FormatDbName(string connection, string DBName)
        {
            return DbConnectionProvider.WithCatalog(connection, DBName);
        }

        /// <summary>The SQL text as given.</summary>
        private static string FormatSql(string sql)
        {
            return sql;
        }

        /// <summary>The where fragment with the value put in when use is true and the value is not empty; otherwise "".</summary>
        private static string FormatSql(bool use, string fragment, string value)
        {
            return CreateSql(use, fragment, value);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The car locations last read (ElvaRex_3's carload map keeps them between calls).</summary>
        private static DataTable dtCache_CarLocation;

        private static readonly EditionDbRunner dbh = new EditionDbRunner();

        private sealed class EditionDbRunner
        {
            public object GetSingle(string connection, string sql) { return Ado.Value(connection, sql); }
            public DataTable ReturnDataTable(string connection, string sql) { return Ado.Set(connection, sql).ToDataTable(); }
        }

        #endregion

        #region the promotion tables InsertIntoPromo makes sure of (customer, stock, goods list: the same checks GetPromoBtype, GetPromoStock and the goods list run)

        public bool Boolmarkdown(string DBName)
        {
            return CreatePromoBtype(DBName);
        }

        public bool BoolUntitledFW(string DBName)
        {
            return CreatPromoStock(DBName);
        }

        public bool BoolPtomoLengthClass(string DBName)
        {
            return CreatePromoPtype_List(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The server connection the edition's contexts are opened on (the account set is set on each).</summary>
        private string GetConnection()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The select list of the bill-type field query; its text is not in this repository.</summary>
        private string GetColumnSql(string type, string DBName)
        {
            return NotInRepository.Text("ElvaRex_3.GetColumnSql");
        }

        #endregion
    }
}
