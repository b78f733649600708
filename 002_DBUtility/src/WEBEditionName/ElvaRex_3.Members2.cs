using System;
using System.Linq;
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
    internal partial class ElvaRex_3 : BaseWEBEditionName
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
        /// PtypeGroupSet (PtypeId, TypeId), the table its DelPtypeGroupSet uses; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            int rows = 0;
            foreach (string id in EditionSplit(commodityBtypeid))
            {
                rows += EditionExecute(DBName, "insert into PtypeGroupSet(PtypeId, TypeId) select @Group, @Item"
                    + " where not exists(select 1 from PtypeGroupSet where PtypeId=@Group and TypeId=@Item)",
                    EditionParam("@Group", ptypeid), EditionParam("@Item", id.Trim()));
            }
            return rows > 0;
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
