using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Data;
using Model;
using static Model.Web_Query;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for no edition: each runs the base's method of the
    /// same name (BaseWEBEditionName.Written2.cs, .Written3.cs).
    /// </summary>
    public partial class PunchListQuery : BaseWEBEditionName
    {
        public override DataTable GetEmployeeByUserSelect(string etypeid, string DBName)
        {
            return EditionGetEmployeeByUserSelect(etypeid, DBName);
        }

        public override DataTable GetStockByUserSelect(string ktypeid, string DBName)
        {
            return EditionGetStockByUserSelect(ktypeid, DBName);
        }

        public override DataTable GetBTypeByUserSelect(string btypeid, string DBName)
        {
            return EditionGetBTypeByUserSelect(btypeid, DBName);
        }

        public override DataTable GetPTypeByUserSelect(string ptypeid, string DBName)
        {
            return EditionGetPTypeByUserSelect(ptypeid, DBName);
        }

        public override DataTable GetPtypeByPtypeID(string PtypeID, string DBName)
        {
            return EditionGetPtypeByPtypeID(PtypeID, DBName);
        }

        public override DataTable GetUploadImages(Query_UploadImages qu, int page, int pageSize, ref int count, string DBName)
        {
            return EditionGetUploadImages(qu, page, pageSize, ref count, DBName);
        }

        public override DataTable GetDispatchBill(int start, int length, ref int count, Query_DispathBillSet db, string DBName)
        {
            return EditionGetDispatchBill(start, length, ref count, db, DBName);
        }

        public override string GetDispatchAutoContent(object data, string LoginId, string DBName, string EditionName)
        {
            return EditionGetDispatchAutoContent(data, LoginId, DBName, EditionName);
        }

        public override DataTable GetBtypeSelect(int page, int pagesize, ref int count, Query_Btype qb, string DBName)
        {
            return EditionGetBtypeSelect(page, pagesize, ref count, qb, DBName);
        }

        public override DataTable GetEtypeSelect(int page, int pagesize, ref int count, Query_Etype qe, string DBName)
        {
            return EditionGetEtypeSelect(page, pagesize, ref count, qe, DBName);
        }

        public override DataTable GetKtypeSelect(int page, int pagesize, ref int count, Query_Ktype qk, string DBName)
        {
            return EditionGetKtypeSelect(page, pagesize, ref count, qk, DBName);
        }

        public override string ToExamineCustomer(object cusinfo, string loginid, string DBName, string EditionName)
        {
            return EditionToExamineCustomer(cusinfo, loginid, DBName, EditionName);
        }

        public override int ExcelCallPlanning(DataTable plan, DataTable dt, string loginid, string EditionName, string DBName)
        {
            return EditionExcelCallPlanning(plan, dt, loginid, EditionName, DBName);
        }

        public override int RemoveResolution(string btypeid, ref int count, string DBName)
        {
            return EditionRemoveResolution(btypeid, ref count, DBName);
        }

        public override int PLImportEmploee(string DBName, ref string fullName, string typeid)
        {
            return EditionPLImportEmploee(DBName, ref fullName, typeid);
        }

        public override int CopyeCustomerLodes(string etypeid, string str, string linenums, string DBName)
        {
            return EditionCopyeCustomerLodes(etypeid, str, linenums, DBName);
        }

        public override DataTable GetCustomeresByLode(string strWhere, string DBName)
        {
            return EditionGetCustomeresByLode(strWhere, DBName);
        }

        public override DataTable GetSimpleCustomeres(string customerid, string DBName)
        {
            return EditionGetSimpleCustomeres(customerid, DBName);
        }

        public override int UpOrDownCustomersByLode(string lodeid, string sort, string num, string operation, string DBName)
        {
            return EditionUpOrDownCustomersByLode(lodeid, sort, num, operation, DBName);
        }

        public override DataTable GetCusBySelect(string typeids, string DBName)
        {
            return EditionGetCusBySelect(typeids, DBName);
        }

        public override int ImportEmployee(string empids, string DBName)
        {
            return EditionImportEmployee(empids, DBName);
        }

        public override DataTable GetSaleDataTableList(string begindate, string enddate, string btypeid, string loginid, string lode, string showtype, string parid, string dotype, string DBName)
        {
            return EditionGetSaleDataTableList(begindate, enddate, btypeid, loginid, lode, showtype, parid, dotype, DBName);
        }

        public override int NewOrUpdateUser(string OperationType, int SysType, string LoginCode, string LoginID, string LoginName, string PassWord, string empore, string loginset, string Comment, string DBName, string LimitGroupID, string LimitAutoSync, string empid, string empname, string defstockin, string defstockinname, string defstockout, string defstockoutname, string begintime, string endtime, string defstockmove, string defstockmovename, string distribution)
        {
            return EditionNewOrUpdateUser(OperationType, SysType, LoginCode, LoginID, LoginName, PassWord, empore, loginset, Comment, DBName, LimitGroupID, LimitAutoSync, empid, empname, defstockin, defstockinname, defstockout, defstockoutname, begintime, endtime, defstockmove, defstockmovename, distribution);
        }

        public override int UpdateAutoCheckInPerson(string Operation, string[] LoginID, string[] LoginName, string DBName)
        {
            return EditionUpdateAutoCheckInPerson(Operation, LoginID, LoginName, DBName);
        }

        public override bool SaveSetting(string DBName, string[] setData)
        {
            return EditionSaveSetting(DBName, setData);
        }

        public override DataTable GetBtypeSignList(string loginid, string EtypeId, string BtypeId, string BeginTime, string EndTime, int page, int pagesize, ref int count, string DBName, string maxAccuracy, string minAccuracy, string signType, string SysType)
        {
            return EditionGetBtypeSignList(loginid, EtypeId, BtypeId, BeginTime, EndTime, page, pagesize, ref count, DBName, maxAccuracy, minAccuracy, signType, SysType);
        }

        public override int NewBtypeLode(string lodeusercode, string lodename, string lodecomment, string linecolor, string DBName)
        {
            return EditionNewBtypeLode(lodeusercode, lodename, lodecomment, linecolor, DBName);
        }

        public override int DeleteBtypeLode(string num, string DBName)
        {
            return EditionDeleteBtypeLode(num, DBName);
        }

        public override int UpdateBtypeLode(string lodeusercode, string lodename, string lodecomment, string num, string linecolor, string DBName)
        {
            return EditionUpdateBtypeLode(lodeusercode, lodename, lodecomment, num, linecolor, DBName);
        }

        public override DataTable GetTableBtypeLodeBysale(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            return EditionGetTableBtypeLodeBysale(page, pagesize, ref count, strWhere, DBName);
        }

        public override DataTable Getlodecus(int page, int pagesize, ref int count, string strWhere, string DBName)
        {
            return EditionGetlodecus(page, pagesize, ref count, strWhere, DBName);
        }

        public override int DelCusLode(string num, string lodeid, string DBName)
        {
            return EditionDelCusLode(num, lodeid, DBName);
        }

        public override DataTable GetViewCusBaiFangList(int page, int pagesize, ref int count, string userid, string begindate, string enddate, string DBName)
        {
            return EditionGetViewCusBaiFangList(page, pagesize, ref count, userid, begindate, enddate, DBName);
        }

        public override DataTable GetVisitDetailList(int page, int pagesize, ref int count, string state, string billid, string DBName)
        {
            return EditionGetVisitDetailList(page, pagesize, ref count, state, billid, DBName);
        }

        public override string GenerateId()
        {
            return EditionNewId();
        }

        public override DataTable GetEmployeeList(string aSel, string aCondition, string parid, string DBName)
        {
            return EditionGetEmployeeList(aSel, aCondition, parid, DBName);
        }

        public override DataTable GetEmployeeListReturn(string aSel, string aCondition, string parid, string DBName)
        {
            return EditionGetEmployeeListReturn(aSel, aCondition, parid, DBName);
        }

        public override DataTable GetCrossTable(DataTable Dt, string OnlyColumn, string CvrtColumn, string ValueColumn)
        {
            return EditionCrossTable(Dt, OnlyColumn, CvrtColumn, ValueColumn);
        }

        public override DataTable GetSelectCustomersToSimple(string customerid, string billid, string DBName)
        {
            return EditionGetSelectCustomersToSimple(customerid, billid, DBName);
        }

        public override int SavePersonData(string[] LoginID, string[] LoginName, string DBName)
        {
            return EditionSavePersonData(LoginID, LoginName, DBName);
        }

        public override DataTable GetDataByCus(string contion, string DbName)
        {
            return EditionGetDataByCus(contion, DbName);
        }

        public override DataTable GetDataByEmp(string contion, string DbName)
        {
            return EditionGetDataByEmp(contion, DbName);
        }

        public override DataTable GetDataByImgType(string contion, string DbName)
        {
            return EditionGetDataByImgType(contion, DbName);
        }

        public override DataTable GetDataByDate(string contion, string DbName)
        {
            return EditionGetDataByDate(contion, DbName);
        }

        public override DataTable GetImgType(string DbName)
        {
            return EditionGetImgType(DbName);
        }

        public override bool EditSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string LoginId, string DBName, string billType, string TypeUseruuID, string PtypeData)
        {
            return EditionEditSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, LoginId, DBName, billType, TypeUseruuID, PtypeData);
        }

        public override bool AddSavePeriod(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string billType, string TypeUseruuID, string PtypeData)
        {
            return EditionAddSavePeriod(check, pmStartDate, pmEndDate, strdatename, enddatename, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, billType, TypeUseruuID, PtypeData);
        }

        public override bool AddSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID)
        {
            return EditionAddSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, sumqty, giveqty, billType, TypeUseruuID);
        }

        public override bool EditSavePromoGive(string check, string pmStartDate, string pmEndDate, string strdatename, string enddatename, string saleitem, string txtbfullname, string rsRemark, string billNid, string billnumberId, string loginid, string DBName, string sumqty, string giveqty, string billType, string TypeUseruuID)
        {
            return EditionEditSavePromoGive(check, pmStartDate, pmEndDate, strdatename, enddatename, saleitem, txtbfullname, rsRemark, billNid, billnumberId, loginid, DBName, sumqty, giveqty, billType, TypeUseruuID);
        }

        public override DataTable GetExcelPunchListByUser(string aLoginID, string aStrDate, string aEndDate, string aType, string order, string teamid, string DBName)
        {
            return EditionGetExcelPunchListByUser(aLoginID, aStrDate, aEndDate, aType, order, teamid, DBName);
        }

        public override DataTable GetCusPtypeAlarmSet(string btypeid, string ptypeid, string DBName)
        {
            return EditionGetCusPtypeAlarmSet(btypeid, ptypeid, DBName);
        }

        public override DataTable GetInOutImg(string loginID, string aQDate, string timeID, string aFlag, string DBName)
        {
            return EditionGetInOutImg(loginID, aQDate, timeID, aFlag, DBName);
        }

        public override bool delHttpBill(string billid, string DBName)
        {
            return EditionDelHttpBill(billid, DBName);
        }

        public override bool CopyHttpbill(string btypeid, string billNid, string DBName)
        {
            return EditionCopyHttpbill(btypeid, billNid, DBName);
        }

        public override DataTable GetHttpBillindex(string btypeid, string date, string endate, string name, int pageSize, int page, ref int count, string DBName)
        {
            return EditionGetHttpBillindex(btypeid, date, endate, name, pageSize, page, ref count, DBName);
        }

        public override DataTable GetHttpPtype(string btypeid, string billNid, int pagesize, int page, ref int count, string DBName, string TypeuseruuID)
        {
            return EditionGetHttpPtype(btypeid, billNid, pagesize, page, ref count, DBName, TypeuseruuID);
        }

        public override bool SethttpPricQty(string price, string qty, string billNid, string DBName, string TypeuseruuID)
        {
            return EditionSethttpPricQty(price, qty, billNid, DBName, TypeuseruuID);
        }

        public override bool SetPriceOrQtyOrComment(string value, string field, string tyepid, string DBName, string TypeUseruuID)
        {
            return EditionSetPriceOrQtyOrComment(value, field, tyepid, DBName, TypeUseruuID);
        }

        public override bool BoolHttpBillBtype(string billnumberId, string DBName)
        {
            return EditionBoolHttpBillBtype(billnumberId, DBName);
        }

        public override bool SaveAddHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID)
        {
            return EditionSaveAddHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, DBName, TypeUseruuID);
        }

        public override bool SaveUpdateHttpBill(string billnumberId, string httpBillName, string btypeid, string staDate, string endDate, string LoginID, string DBName, string TypeUseruuID)
        {
            return EditionSaveUpdateHttpBill(billnumberId, httpBillName, btypeid, staDate, endDate, LoginID, DBName, TypeUseruuID);
        }

        public override bool SavePromoHttpPtpype(string billNid, string DBName, string typeuseruuID)
        {
            return EditionSavePromoHttpPtpype(billNid, DBName, typeuseruuID);
        }

        public override bool DelHttpPtype(string typeid, string billnid, string DBName, string typeuseruuID)
        {
            return EditionDelHttpPtype(typeid, billnid, DBName, typeuseruuID);
        }

        public override bool ClearHttpPromoPtype(string DBName, string typeuseruuID)
        {
            return EditionClearHttpPromoPtype(DBName, typeuseruuID);
        }

        public override bool CreateHttpPromoPtype(string DBName)
        {
            return EditionCreateHttpPromoPtype(DBName);
        }

        public override bool IntoHttpBill(string staDate, string endDate, string btypeid, string billNid, string DBName, string TypeUseruuID)
        {
            return EditionIntoHttpBill(staDate, endDate, btypeid, billNid, DBName, TypeUseruuID);
        }

        public override bool SaveHttpPtype(string ptypeId, string billNid, string DBName, string TypeuseruuID)
        {
            return EditionSaveHttpPtype(ptypeId, billNid, DBName, TypeuseruuID);
        }

        public override DataTable GetSaleReportPriceDetail(string billid, string DbName)
        {
            return EditionGetSaleReportPriceDetail(billid, DbName);
        }

        public override DataTable GetDetailDispatchBillList(string dispatchDate_begin, string dispatchDate_end, string userid, string dispatchState, string dispatchUnCom, ref int total, int page, int pageSize, string DBName, string dispatchBilltype)
        {
            return EditionGetDetailDispatchBillList(dispatchDate_begin, dispatchDate_end, userid, dispatchState, dispatchUnCom, ref total, page, pageSize, DBName, dispatchBilltype);
        }

        public override DataTable GetKHTUser(GetKHTUserModel data, ref int Total, string DBName)
        {
            return EditionGetKHTUser(data, ref Total, DBName);
        }

        public override string ImportKHTUser(string BtypeID, string WeChatAppID, ref string sameMobile, ref int noMobile, string Registcode, string ZTCode, string DBName)
        {
            return EditionImportKHTUser(BtypeID, WeChatAppID, ref sameMobile, ref noMobile, Registcode, ZTCode, DBName);
        }

        public override DataTable GetBtypeLine_BtypeID(string[] BtypeIDs, string DBName)
        {
            return EditionGetBtypeLine_BtypeID(BtypeIDs, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// TP_Ptypegroup_set (ptypeId, tptypeId), the table its DelPtypeGroupSet uses; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            int rows = 0;
            foreach (string id in EditionSplit(commodityBtypeid))
            {
                rows += EditionExecute(DBName, "insert into TP_Ptypegroup_set(ptypeId, tptypeId) select @Group, @Item"
                    + " where not exists(select 1 from TP_Ptypegroup_set where ptypeId=@Group and tptypeId=@Item)",
                    EditionParam("@Group", ptypeid), EditionParam("@Item", id.Trim()));
            }
            return rows > 0;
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

        #region the right-info lists by document type (GetRightInfoSelectList): their queries are not in this repository

        private DataTable GetSyncList800025(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList800025");
        }

        private DataTable GetSyncList800110(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList800110");
        }

        private DataTable GetSyncList900301(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList900301");
        }

        private DataTable GetSyncList900302(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList900302");
        }

        private DataTable GetSyncList5040(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList5040");
        }

        private DataTable GetSyncList900303(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("PunchListQuery.GetSyncList900303");
        }

        #endregion

        /// <summary>The remark text of a discount rule row; how it is made is not in this repository.</summary>
        private string GetPromotionremark(DataRow rule)
        {
            return NotInRepository.Text("PunchListQuery.GetPromotionremark");
        }
    }
}
