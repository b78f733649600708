using System;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;
using static Model.Belrator_Select_Model;
using static Model.WltKhtModel;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it.
    /// After them: AddPtypeGroupSet on this edition's own table, and the helpers the
    /// edition's own pieces call.
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailExcel(string billid, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailExcel(billid, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetDlySaleAndBakDlyOrderN(string where, string DBName, string dispatchBillType)
        {
            return new ElvaRex_3().GetDlySaleAndBakDlyOrderN(where, DBName, dispatchBillType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCarLoadSourceBillLoading(Model.Web_Query.Query_CarLoadSourceBillLoading csbl, int page, int pageSize, ref int count,string DBName,string dispatchBillType)
        {
            return new IxreDex_12_0().GetCarLoadSourceBillLoading(csbl, page, pageSize, ref count, DBName, dispatchBillType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetSimpleCallPlanBtype(string selectType, string search, string parid, int pageSize, int page, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetSimpleCallPlanBtype(selectType, search, parid, pageSize, page, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
        {
            return new IxreDex_12_0().ifExistLodeName(lodeName, lodecode, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetCustomerVisitData(string searchData, string cusData, string areaData, string levelData, string visitPersonData, string stateData, int page, int pageSize, ref int count, string DBName, ref DataTable dataTable, string loginid, string SysType)
        {
            return new IxreDex_12_0().GetCustomerVisitData(searchData, cusData, areaData, levelData, visitPersonData, stateData, page, pageSize, ref count, DBName, ref dataTable, loginid, SysType);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetDifBillUserField(string DBName)
        {
            return new IxreDex_12_0().GetDifBillUserField(DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetBelratorCarLoadBillBodyDetailPrint(string type, string carLoadBillID, int page, int pageSize, ref int total, string DBName)
        {
            return new IxreDex_12_0().GetBelratorCarLoadBillBodyDetailPrint(type, carLoadBillID, page, pageSize, ref total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override Dictionary<string, object> GetSaleTypeReport(bool lastLevel, string graspField, string beginDate, string endDate, string ptypeName, string saleTypeID, string parID, int pageIndex, int pageSize, string dbName, bool isPage)
        {
            return new IxreDex_12_0().GetSaleTypeReport(lastLevel, graspField, beginDate, endDate, ptypeName, saleTypeID, parID, pageIndex, pageSize, dbName, isPage);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetDetailDispatchPtypeList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchBilltype, ref int total, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetDetailDispatchPtypeList(dispatchDate_begin, dispatchDate_end, userid, dispatchState, dispatchBilltype, ref total, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBillDetailDataList(string Vchcode, string BillCode, string BillTypeID, ref int total, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetBillDetailDataList(Vchcode, BillCode, BillTypeID, ref total, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override string BoolKHTPtypeHaveSon(string ParID, string From, string DBName)
        {
            return new WebEditionQueryProvider().BoolKHTPtypeHaveSon(ParID, From, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetLoginData(string searchUserName, int page, int pageSize, ref int total, string DBName)
        {
            return new WebEditionQueryProvider().GetLoginData(searchUserName, page, pageSize, ref total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBtypeList(BtypeListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetBtypeList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetEmployeeList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetStockList(Belrator_Select_Model.StockListModel data, ref int Total, string DBName)
        {
            return new WebEditionQueryProvider().GetStockList(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetDispatchBillSetData(GetDispatchBillSetDataModel data, ref int Total, string DBName)
        {
            return new IxreDex_12_0().GetDispatchBillSetData(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetPtypeSaleData(GetPtypeSaleDataModel data, ref int Total, ref DataTable dtSum, string DBName)
        {
            return new IxreDex_12_0().GetPtypeSaleData(data, ref Total, ref dtSum, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLineBtypeData(GetLineBtypeDataModel data, string DBName)
        {
            return new IxreDex_12_0().GetLineBtypeData(data, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override string LodeTemplateImportExcel(LodeTemplateImportExcelModel data, string DBName)
        {
            return new WebEditionQueryProvider().LodeTemplateImportExcel(data, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override string GetBtypeID_CodeAndName(string UserCode, string FullName, string DBName)
        {
            return new IxreDex_12_0().GetBtypeID_CodeAndName(UserCode, FullName, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetRightInfoSelectList(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return new IxreDex_12_0().GetRightInfoSelectList(data, ref Total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override void DiffKtypeInfo(string KtypeID, string DBName)
        {
            new WebEditionQueryProvider().DiffKtypeInfo(KtypeID, DBName);
        }

        /// <summary>As ERPA8Top_98_3 does it.</summary>
        public override DataTable GetKtypeInfoList(GetKtypeInfoListModel data, ref int total, string DBName)
        {
            return new ERPA8Top_98_3().GetKtypeInfoList(data, ref total, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool SetBelrator_StockExtendInfo(SetBelrator_StockExtendInfoModel data, string DBName)
        {
            return new WebEditionQueryProvider().SetBelrator_StockExtendInfo(data, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override DataTable GetLatitudeAndLongitude(string KtypeID, string DBName)
        {
            return new IxreDex_12_0().GetLatitudeAndLongitude(KtypeID, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName)
        {
            return new ElvaRex_3().GetNoLngLatBillList(data, ref Total, DBName);
        }

        /// <summary>As IxreDex_12_0 does it.</summary>
        public override List<string[]> GetBillSaleSelect(string billType, string DBName)
        {
            return new IxreDex_12_0().GetBillSaleSelect(billType, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool DeletePtypeAllTag(string PtypeID, string DBName)
        {
            return new WebEditionQueryProvider().DeletePtypeAllTag(PtypeID, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// TP_Ptypegroup_set (ptypeId, tptypeId), the table its DelPtypeGroupSet uses; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            return EditionExecuteEach(DBName, "insert into TP_Ptypegroup_set(ptypeId, tptypeId) select @Group, @Item"
                + " where not exists(select 1 from TP_Ptypegroup_set where ptypeId=@Group and tptypeId=@Item)", ptypeid, commodityBtypeid);
        }

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private bool AddPromoBtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("PunchListQuery.AddPromoBtype");
        }

        private bool AddPromoStock(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("PunchListQuery.AddPromoStock");
        }

        private void InsertIntoEmpProm(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            throw NotInRepository.Rule("PunchListQuery.InsertIntoEmpProm");
        }

        private void InsertIntoPromoCenter(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            throw NotInRepository.Rule("PunchListQuery.InsertIntoPromoCenter");
        }

        private void CreatePromoEmpType(string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.CreatePromoEmpType");
        }

        private object GetBillRequire(DataRow dr)
        {
            return NotInRepository.Value<object>("PunchListQuery.GetBillRequire");
        }

        private DataTable GetCognizanceDate(string key, string date, string DBName)
        {
            return NotInRepository.Value<DataTable>("PunchListQuery.GetCognizanceDate");
        }

        private string IntegratedSQLWhereStr(string where, string field, string value, string op)
        {
            throw NotInRepository.Rule("PunchListQuery.IntegratedSQLWhereStr");
        }

        private static string Sql_PromoPtype { get { return NotInRepository.Text("PunchListQuery.Sql_PromoPtype"); } }

        private static string Sql_PromoPtype1_count { get { return NotInRepository.Text("PunchListQuery.Sql_PromoPtype1_count"); } }

        private static string Sql_PromoEtype { get { return NotInRepository.Text("PunchListQuery.Sql_PromoEtype"); } }

        private static string Sql_PromoEtype_count { get { return NotInRepository.Text("PunchListQuery.Sql_PromoEtype_count"); } }

        private static string CreatePromoTable1 { get { return NotInRepository.Text("PunchListQuery.CreatePromoTable1"); } }

        private static string CreatePromoTable2 { get { return NotInRepository.Text("PunchListQuery.CreatePromoTable2"); } }

        private static string InsertPromoPC { get { return NotInRepository.Text("PunchListQuery.InsertPromoPC"); } }

        private static string InsertPromoPC1 { get { return NotInRepository.Text("PunchListQuery.InsertPromoPC1"); } }

        private static string InsertPromoPC1c1 { get { return NotInRepository.Text("PunchListQuery.InsertPromoPC1c1"); } }

        private static string InsertPromoPC1u1 { get { return NotInRepository.Text("PunchListQuery.InsertPromoPC1u1"); } }

        private static string YzYInsertPromoPC { get { return NotInRepository.Text("PunchListQuery.YzYInsertPromoPC"); } }

        private static string InserPromoPCTypeNew { get { return NotInRepository.Text("PunchListQuery.InserPromoPCTypeNew"); } }

        private static string Insert_PromoPtype { get { return NotInRepository.Text("PunchListQuery.Insert_PromoPtype"); } }

        private static string Insert_SavePromoStock { get { return NotInRepository.Text("PunchListQuery.Insert_SavePromoStock"); } }

        private static string Insert_SavePromoBtype { get { return NotInRepository.Text("PunchListQuery.Insert_SavePromoBtype"); } }

        /// <summary>The server-level connection string that CreateDBHelper binds to an account set.</summary>
        private static string CntPara { get { return DbConnectionProvider.DefaultConnection; } }

        private DbHelperSQL CreateDBHelper(string connection, string DBName)
        {
            return new DbHelperSQL(connection, DBName);
        }

        /// <summary>The server-level connection string (appSettings "ConnectionString").</summary>
        private string GetLocalSqlserverSourceModel()
        {
            return DbConnectionProvider.DefaultConnection;
        }

        /// <summary>The connection string with its catalog set to the account set.</summary>
        private string BranchModelResoult(string connection, string DBName)
        {
            return DbConnectionProvider.WithCatalog(connection, DBName);
        }

        private string GetConnString(string DbName)
        {
            return DbConnectionProvider.Resolve(DbName);
        }

        /// <summary>The text with single quotes and blanks removed (a comma list of ids).</summary>
        private string ClearString(string text)
        {
            return (text ?? "").Replace("'", "").Replace(" ", "").Trim();
        }

        /// <summary>The text of a row's column; "" when the column is missing or empty.</summary>
        private string Disdrow(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) && row[column] != DBNull.Value ? row[column].ToString() : "";
        }

        /// <summary>The database kind of the account set: 0, SQL Server (the only kind served here).</summary>
        private int GetDatabaseType(string DbName)
        {
            return 0;
        }

        /// <summary>The column as a yyyy-mm-dd day text (SQL Server).</summary>
        private string GetDayFormatDateGALROTO(string column, string DbName)
        {
            return "CONVERT(varchar(10), " + column + ", 120)";
        }

        /// <summary>The first table of the cached result.</summary>
        private DataTable GetDiscountInfo(DataSet set)
        {
            return set.Tables[0];
        }

        private DataTable GetPtypeForDiscount(DataSet set)
        {
            return set.Tables[0];
        }

        /// <summary>Runs the scalar query; its value is not used.</summary>
        private void GetScalarTwo(string connection, string sql)
        {
            Ado.Value(connection, sql);
        }

        /// <summary>The start of a query on a table of the account set ("select * from [DBName].dbo.").</summary>
        private string GetSelectTOP_s(string DBName)
        {
            return "select * from [" + DBName.Replace("]", "]]") + "].dbo.";
        }

        private string GetSelectTOP_z(string DBName)
        {
            return GetSelectTOP_s(DBName);
        }

        private string GetSelectTOP_p(string DBName)
        {
            return GetSelectTOP_s(DBName);
        }

        private SqlParameter GetSqlParameter(string name, SqlDbType type, int size, ParameterDirection direction, object value)
        {
            return new SqlParameter(name, type, size) { Direction = direction, Value = value ?? DBNull.Value };
        }

        /// <summary>An empty detail table.</summary>
        private DataTable NewDataDetail()
        {
            return new DataTable("Detail");
        }

        /// <summary>The formatted page query: sql with start, end, bill id, bill type and type uuid put in (quotes doubled).</summary>
        private string SingPageSql(string sql, string start, string end, string billNid, string BillType, string TypeUseruuID)
        {
            return string.Format(sql, start, end, (billNid ?? "").Replace("'", "''"), (BillType ?? "").Replace("'", "''"), (TypeUseruuID ?? "").Replace("'", "''"));
        }

        /// <summary>"month,weekday" of the date (weekday in Chinese, as Week gives it).</summary>
        private string zhouqirq(ref DateTime date, string period)
        {
            string[] week = { "星期日", "星期一", "星期二", "星期三", "星期四", "星期五", "星期六" };
            return date.Month + "," + week[(int)date.DayOfWeek];
        }

        private string GetMaxBillCode(PunchListQuery edition, string DBName)
        {
            return GetNewBillCode(DBName);
        }

        #endregion

        /// <summary>The remark text of a discount rule row; how it is made is not in this repository.</summary>
        private string GetPromotionremark(DataRow rule)
        {
            return NotInRepository.Text("PunchListQuery.GetPromotionremark");
        }
    }
}
