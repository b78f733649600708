using System;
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
    public partial class IxreDex_12_0 : BaseWEBEditionName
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
        /// SysPtypeGroupSet (ptypeid, typeid), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            int rows = 0;
            foreach (string id in EditionSplit(commodityBtypeid))
            {
                rows += EditionExecute(DBName, "insert into SysPtypeGroupSet(ptypeid, typeid) select @Group, @Item"
                    + " where not exists(select 1 from SysPtypeGroupSet where ptypeid=@Group and typeid=@Item)",
                    EditionParam("@Group", ptypeid), EditionParam("@Item", id.Trim()));
            }
            return rows > 0;
        }
            #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The connection template of the account sets: the helpers resolve the name put into {0}.</summary>
        private const string DBdatasources = "{0}";

        /// <summary>A value the promotion checks compare with: 0 (no rows; an empty btypeid counts as 1).</summary>
        private static class INTCOM
        {
            public const int InitializeDataCho = 0;
        }

        /// <summary>Date formats of the promotion SQL (the product's formats are not in this repository: both are SQL Server's yyyy-MM-dd HH:mm:ss).</summary>
        private static class GetDateString
        {
            public const string SqlDateStringFormatOne = "yyyy-MM-dd HH:mm:ss";
            public const string SqlDateStringFormatTwo = "yyyy-MM-dd HH:mm:ss";
        }

        /// <summary>The connection string of each account set, by its name.</summary>
        private static readonly ConnectionIndex DBHelperConnectionString = new ConnectionIndex();

        private sealed class ConnectionIndex
        {
            public string this[string DBName]
            {
                get { return DbConnectionProvider.Resolve(DBName); }
            }
        }

        private int ExecuteSqlDML(string DBName, string sql)
        {
            return Ado.Exec(DBName, sql);
        }

        private DataTable ExecuteSql(string DBName, string sql)
        {
            return Ado.Set(DBName, sql).ToDataTable();
        }

        private object GetSingle(string DBName, string sql)
        {
            return Ado.Value(DBName, sql);
        }

        /// <summary>The connection string of the account set.</summary>
        private string getSqlcoonecfkj(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>Where GetConnectionStr puts the linked-server prefix, the server, the database and the suffix.</summary>
        private static readonly Dictionary<string, int> sqlInfoIndex = new Dictionary<string, int> { { "preFix", 0 }, { "server", 1 }, { "DB", 2 }, { "suffix", 3 } };

        /// <summary>
        /// The account set's connection as [prefix, server, database, suffix] (see sqlInfoIndex); no
        /// linked-server prefix or suffix is configured, so both are "".
        /// </summary>
        private string[] GetConnectionStr(string DBName)
        {
            System.Data.SqlClient.SqlConnectionStringBuilder b = new System.Data.SqlClient.SqlConnectionStringBuilder(DbConnectionProvider.Resolve(DBName));
            return new[] { "", b.DataSource, b.InitialCatalog, "" };
        }

        /// <summary>The Chinese weekday of a yyyy-MM-dd date (the edition's Week, which ifweeks compares with).</summary>
        private string NumberToChinese(string date)
        {
            return Week(date);
        }

        private bool isPromoStock(string DBName)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.isPromoStock");
        }

        private bool isPromoPtype(string DBName)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.isPromoPtype");
        }

        private bool isflbuilder(string DBName)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.isflbuilder");
        }

        private bool G_Stock(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.G_Stock");
        }

        private bool G_PromoPtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.G_PromoPtype");
        }

        private bool G_btype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.G_btype");
        }

        private void reg_lock(string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.reg_lock");
        }

        private void Determine_sales_Num_Price(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            throw NotInRepository.Rule("IxreDex_12_0.Determine_sales_Num_Price");
        }

        private bool DeleteRecordBtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.DeleteRecordBtype");
        }

        private bool CreatePromoRule_list(string DBName)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.CreatePromoRule_list");
        }

        private string[] StationNameOrLineChanged(string DBName)
        {
            return NotInRepository.Value<string[]>("IxreDex_12_0.StationNameOrLineChanged");
        }

        private string GetMaxBillCode(IxreDex_12_0 edition, string DBName)
        {
            return NotInRepository.Value<string>("IxreDex_12_0.GetMaxBillCode");
        }

        private object ReturnParamater(GetKhtPtypeStockStandardModel data, int page, int start, int end)
        {
            return NotInRepository.Value<object>("IxreDex_12_0.ReturnParamater");
        }

        /// <summary>The parameters of the stock list query (GetKhtStockSelectList); their names are not in this repository.</summary>
        private object ReturnParamater(GetKhtStockSelectListModel data, int page, int start, int end)
        {
            return NotInRepository.Value<object>("IxreDex_12_0.ReturnParamater(GetKhtStockSelectListModel)");
        }

        private bool ifdatef(string day, string DBName)
        {
            return NotInRepository.Value<bool>("IxreDex_12_0.ifdatef");
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private static string GetCreateSql { get { return NotInRepository.Text("IxreDex_12_0.GetCreateSql"); } }

        /// <summary>The server-level connection string.</summary>
        private static string ConnStr { get { return DbConnectionProvider.DefaultConnection; } }

        private static readonly Dialect.SqlDialect sqldialect = Dialect.SqlDialect.SqlServer;

        /// <summary>The statistics database of an account set (or an organisation): the name as given, no separate one is configured.</summary>
        private sealed class StatDBContextProvider
        {
            public string GetStatDbName(string name) { return name; }
        }

        /// <summary>The statistics contexts' provider (DbContext.GetInstance(_statDBContextProvider, db) opens the account set itself).</summary>
        private static readonly StatDBContextProvider _statDBContextProvider = new StatDBContextProvider();

        #endregion

        internal sealed partial class MobileHolder
        {
            /// <summary>The mobile number the rows are matched against.</summary>
            internal string mobile;
        }

        /// <summary>The supplier and employee lists' page conversion (GetDataTable.convert(table)).</summary>
        private new static class GetDataTable
        {
            /// <summary>The page as the web lists read it; how the rows are converted is not in this repository.</summary>
            public static DataTable convert(DataTable table)
            {
                throw NotInRepository.Rule("IxreDex_12_0.GetDataTable.convert");
            }
        }

        /// <summary>The paged store-back query (pagesize {0}, page {1}, parent id {2}); its text is not in this repository.</summary>
        private string StoreBackSelect()
        {
            return NotInRepository.Text("IxreDex_12_0.StoreBackSelect");
        }

        /// <summary>The branch list of this edition, which keeps no branches: a table without rows.</summary>
        private DataTable NullBranch()
        {
            return new DataTable("Branch");
        }

        #region the right-info lists by document type (GetRightInfoSelectList): their queries are not in this repository

        private DataTable GetSyncList800025(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList800025");
        }

        private DataTable GetSyncList800110(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList800110");
        }

        private DataTable GetSyncList900301(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList900301");
        }

        private DataTable GetSyncList900302(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList900302");
        }

        private DataTable GetSyncList5040(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList5040");
        }

        private DataTable GetSyncList900303(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            throw NotInRepository.Rule("IxreDex_12_0.GetSyncList900303");
        }

        #endregion

        /// <summary>
        /// The material filters of the production report: [number list switch, number list,
        /// number prefix, other condition]; where the edition keeps them is not in this repository.
        /// </summary>
        internal string[] GetMaterialList_number(string DBName)
        {
            return NotInRepository.Value<string[]>("IxreDex_12_0.GetMaterialList_number");
        }
    }
}
