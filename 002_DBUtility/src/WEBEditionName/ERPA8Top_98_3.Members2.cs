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
    internal partial class ERPA8Top_98_3 : BaseWEBEditionName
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
        /// Ptype_Groupset (PtypeID, SetID, Del), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            int rows = 0;
            foreach (string id in EditionSplit(commodityBtypeid))
            {
                rows += EditionExecute(DBName, "insert into Ptype_Groupset(PtypeID, SetID, Del) select @Group, @Item, 0"
                    + " where not exists(select 1 from Ptype_Groupset where PtypeID=@Group and SetID=@Item)",
                    EditionParam("@Group", ptypeid), EditionParam("@Item", id.Trim()));
            }
            return rows > 0;
        }

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The edition's table-name prefix of the account set; the rule is not in this repository.</summary>
        private string GetPrefix(string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetPrefix");
        }

        /// <summary>The account set's working-mode value ("脱机模式" or other); its source is not in this repository.</summary>
        private string GetConnectionStringValue(string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetConnectionStringValue");
        }

        /// <summary>Whether the day (yyyyMMdd) is a rest day of the account set's calendar; the SQL is not in this repository.</summary>
        private bool IsATD4(string sday, string DBName)
        {
            return NotInRepository.Value<bool>("ERPA8Top_98_3.IsATD4");
        }

        private int ProductSearch(string InCode, string remark1, string remark2, string DBName, string remark3)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.ProductSearch");
        }

        private int SupplierSearch(string InCode, string remark4, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.SupplierSearch");
        }

        private int ProductSearchStore(string InCode, string remark5, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.ProductSearchStore");
        }

        private int SupplierSearchStore(string InCode, string remark6, string DBName)
        {
            return NotInRepository.Value<int>("ERPA8Top_98_3.SupplierSearchStore");
        }

        /// <summary>The latest bill code of today for a bill type; the SQL is not in this repository.</summary>
        private DataTable GetCurDateMaxBillCode(string billType, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetCurDateMaxBillCode");
        }

        /// <summary>A new promotion order id.</summary>
        private string SaveMasterPromotionOrder()
        {
            return Guid.NewGuid().ToString();
        }

        private bool SameDepartment(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("ERPA8Top_98_3.SameDepartment");
        }

        /// <summary>The bill type related to a transfer bill type; the mapping is not in this repository.</summary>
        private string GetTransferIn(string billType, string DBName)
        {
            return NotInRepository.Text("ERPA8Top_98_3.GetTransferIn");
        }

        /// <summary>A helper whose queries return all result tables of a batch.</summary>
        private EditionTables GetDBHelper(string DBName)
        {
            return new EditionTables(DBName);
        }

        /// <summary>The user id behind a login id; the SQL is not in this repository.</summary>
        private object GetUserID(string DBName, string YHID)
        {
            return NotInRepository.Value<object>("ERPA8Top_98_3.GetUserID");
        }

        /// <summary>The connection string of the account set (the first argument names the database kind, one server serves all).</summary>
        private string GetConnectionStr(string kind, string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        private bool IsA7(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA7");
        }

        private bool IsA7Ckd(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA7Ckd");
        }

        private bool IsA8Sale(string dataOrderType)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.IsA8Sale");
        }

        /// <summary>A where fragment of the order query; its rule (what the two numbers select) is not in this repository.</summary>
        private string stWhere(bool use, string alias, string field, string value, string op, string billNostr, int first, int second, object billNo)
        {
            throw NotInRepository.Rule("ERPA8Top_98_3.stWhere");
        }

        /// <summary>The number in the text; 0 for null, empty or no number.</summary>
        private double NullToDouble(string value)
        {
            double d;
            return double.TryParse((value ?? "").Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out d) ? d : 0d;
        }

        private DataTable GetRightInfoSelectList_SXM(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_SXM");
        }

        private DataTable GetRightInfoSelectList_PIN(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_PIN");
        }

        private DataTable GetRightInfoSelectList_BYM(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BYM");
        }

        private DataTable GetRightInfoSelectList_BCAT(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BCAT");
        }

        private DataTable GetRightInfoSelectList_BCOD(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_BCOD");
        }

        private DataTable GetRightInfoSelectList_EMP(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_EMP");
        }

        private DataTable GetRightInfoSelectList_DET(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("ERPA8Top_98_3.GetRightInfoSelectList_DET");
        }

        /// <summary>The rows as read: no conversion rule for them is in this repository.</summary>
        private DataTable Reserialization(DataTable table)
        {
            return table;
        }

        private DbContext GetDbContext(string DBName)
        {
            return DbContext.Create(DBName);
        }

        /// <summary>SQL text by its key; the texts are not in this repository.</summary>
        private string CmdText(string key)
        {
            return NotInRepository.Text("ERPA8Top_98_3.CmdText(" + key + ")");
        }

        private string Convert_Time(ref DateTime time, string format)
        {
            return time.ToString(format);
        }

        /// <summary>The database the attendance pieces run on: the account set itself.</summary>
        private string ReturnDBName(string DBName)
        {
            return DBName;
        }

        private int AccessMySql(string DBName, string sql)
        {
            return Ado.Exec(DBName, sql);
        }

        private DataSet AccessSql_Read(string DBName, string sql)
        {
            return Ado.Set(DBName, sql);
        }

        private static readonly EditionConnections _mySql = new EditionConnections();

        private static readonly EditionSqlRunner _ado = new EditionSqlRunner();

        /// <summary>A context on the account set.</summary>
        private DbContext BuildContext(string DBName)
        {
            return DbContext.Create(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The connection string of the account set.</summary>
        private string GetConnection(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private static class _businessSQLCommon
        {
            public static string GetFieldValueByMaxId { get { return NotInRepository.Text("ERPA8Top_98_3._businessSQLCommon.GetFieldValueByMaxId"); } }

            public static string GetGraspPayData { get { return NotInRepository.Text("ERPA8Top_98_3._businessSQLCommon.GetGraspPayData"); } }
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

        /// <summary>The promotion text every sale-bill row gets (F_Promotion); how it is made is not in this repository.</summary>
        private object GetPromoList()
        {
            return NotInRepository.Value<object>("ERPA8Top_98_3.GetPromoList");
        }
    }
}
