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
    internal partial class WebEditionQueryProvider : BaseWEBEditionName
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
        /// INTE_PTYPEGROUPSET (TYPEID, PTYPECODE), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            int rows = 0;
            foreach (string id in EditionSplit(commodityBtypeid))
            {
                rows += EditionExecute(DBName, "insert into INTE_PTYPEGROUPSET(TYPEID, PTYPECODE) select @Group, @Item"
                    + " where not exists(select 1 from INTE_PTYPEGROUPSET where TYPEID=@Group and PTYPECODE=@Item)",
                    EditionParam("@Group", ptypeid), EditionParam("@Item", id.Trim()));
            }
            return rows > 0;
        }

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private string _GetStockDeptIDinAccessCondition(string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider._GetStockDeptIDinAccessCondition");
        }

        private string GetBtypeSummaryCommonWhere(Query_CarLoadBtypeSummary clbs, string DispatchBillType, ref string billGroupName, ref string carTypeName, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetBtypeSummaryCommonWhere");
        }

        private string GetCPSStr(DataTable row)
        {
            throw NotInRepository.Rule("WebEditionQueryProvider.GetCPSStr");
        }

        private string GetConnectionString(string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetConnectionString");
        }

        private string GetImgUrl(string realUrl, string key, string imageDB, string syncHelpSql, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetImgUrl");
        }

        private string GetInstanceByDBName(string info)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetInstanceByDBName");
        }

        private bool ifworkday(string connection, string DBName)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.ifworkday");
        }

        private DataTable GetPunchCategoryTable(string kind, string date, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetPunchCategoryTable");
        }

        private string GetRoleSQLWhere(string roleId, string alias, string editionName)
        {
            throw NotInRepository.Rule("WebEditionQueryProvider.GetRoleSQLWhere");
        }

        private string GetTableNameByBtype(string type, string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetTableNameByBtype");
        }

        private string GetWebIDSql(string DBName)
        {
            return NotInRepository.Value<string>("WebEditionQueryProvider.GetWebIDSql");
        }

        private DataTable GetWebRightInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetWebRightInfo");
        }

        private DataTable GetJobRightInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetJobRightInfo");
        }

        private DataTable GetUpgradeInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetUpgradeInfo");
        }

        private DataTable GetSqlJobInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetSqlJobInfo");
        }

        private DataTable GetNoticeInfo(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetNoticeInfo");
        }

        private DataTable GetMobileSmsLog(GetRightInfoSelectListModel data, ref int Total, string DBName)
        {
            return NotInRepository.Value<DataTable>("WebEditionQueryProvider.GetMobileSmsLog");
        }

        /// <summary>
        /// The fragment with its parameter (@name for each name given, else every @parameter) set
        /// to value when value is a whole number; "" (no condition) otherwise. Only a parsed
        /// number goes into the SQL text.
        /// </summary>
        private string GetInteger(string fragment, string value, params string[] names)
        {
            long number;
            if (!long.TryParse((value ?? "").Trim(), out number)) return "";
            string text = number.ToString(System.Globalization.CultureInfo.InvariantCulture);
            if (names == null || names.Length == 0)
                return System.Text.RegularExpressions.Regex.Replace(fragment, @"@\w+", text);
            foreach (string name in names)
                fragment = System.Text.RegularExpressions.Regex.Replace(fragment, "@" + System.Text.RegularExpressions.Regex.Escape(name) + @"\b", text);
            return fragment;
        }

        private static string SQL_AddCapping_Add { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_AddCapping_Add"); } }

        private static string SQL_AddCapping_Modify { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_AddCapping_Modify"); } }

        private static string SQL_GetPromoGiveScoreVerByQuery { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveScoreVerByQuery"); } }

        private static string SQL_GetPromoGiveVerByQuery { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveVerByQuery"); } }

        private static string SQL_GetPromoGiveVerS { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_GetPromoGiveVerS"); } }

        private static string SQL_SavePromoBtype { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoBtype"); } }

        private static string SQL_SavePromoEmploee { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoEmploee"); } }

        private static string SQL_SavePromoRule_list { get { return NotInRepository.Text("WebEditionQueryProvider.SQL_SavePromoRule_list"); } }

        private static string Web_Url { get { return NotInRepository.Text("WebEditionQueryProvider.Web_Url"); } }

        private static string str8 { get { return NotInRepository.Text("WebEditionQueryProvider.str8"); } }

        /// <summary>The where text with the fragment added; values, when given, are put into the fragment's {0}, {1}, ...</summary>
        private static string Add(string where, string fragment, params string[] values)
        {
            return (where ?? "") + (values != null && values.Length > 0 ? string.Format(fragment, values) : fragment);
        }

        /// <summary>" and field in ({0})": the stock ids go into {0}.</summary>
        private static string GetStockIdInIdsCondition(string field)
        {
            return " and " + field + " in ({0})";
        }

        private string DBConnectionString(string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>The account set's SQLite file connection.</summary>
        private string GetDBStr(string DBName)
        {
            return SQLiteHelper.GetConnectionString(DBName);
        }

        /// <summary>The query with the three where parts put into its {0}, {1}, {2}.</summary>
        private static string SplicingWhere(string sql, string where1, string where2, string where3)
        {
            return string.Format(sql, where1, where2, where3);
        }

        private static int ToInt32(object value)
        {
            return value == null || value == DBNull.Value ? 0 : Convert.ToInt32(value);
        }

        /// <summary>The value, or the default when it is null or empty.</summary>
        private static T ToObj<T>(T value, T defaultValue)
        {
            return value == null || value.ToString().Length == 0 ? defaultValue : value;
        }

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        /// <summary>The text that selects an account set: the helpers move "use [db]" in front of the SQL and run it on the server connection.</summary>
        private const string SQL_UseDataBaseTemplate = "use [{0}]";

        #endregion

        #region helpers the edition's own pieces call (no file of the first commit holds them)

        private static string AStockDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.AStockDateColumnBill"); } }

        private static string PStockDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.PStockDateColumnBill"); } }

        private static string ChargeDateColumnBill { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeDateColumnBill"); } }

        private static string ChagedEmployeeID { get { return NotInRepository.Text("WebEditionQueryProvider.ChagedEmployeeID"); } }

        private static string ChargeTypeBillID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeTypeBillID"); } }

        private static string ChargeBillTypeID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeBillTypeID"); } }

        private static string ChargeStateBillID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeStateBillID"); } }

        private static string ChargeAtypeDetailID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeAtypeDetailID"); } }

        private static string ChargeAccountDetailID { get { return NotInRepository.Text("WebEditionQueryProvider.ChargeAccountDetailID"); } }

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

        /// <summary>GetPromoBtype's table check (as CreatePromoBtype).</summary>
        internal static bool PromoBtypesBillWrite(WebEditionQueryProvider provider, string DBName)
        {
            return provider.CreatePromoBtype(DBName);
        }

        /// <summary>GetPromoStock's table check (as CreatPromoStock).</summary>
        internal static bool PromoStockBillWrite(WebEditionQueryProvider provider, string DBName)
        {
            return provider.CreatPromoStock(DBName);
        }

        /// <summary>Adds the customer's rows to the bill's promotion customer table; the SQL is not in this repository.</summary>
        internal static bool WritePromoBtype(WebEditionQueryProvider provider, string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.WritePromoBtype");
        }

        /// <summary>Adds the customer's rows to the bill's promotion stock table; the SQL is not in this repository.</summary>
        internal static bool WritePromoStock(WebEditionQueryProvider provider, string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.WritePromoStock");
        }

        /// <summary>Whether the photo filters match by part (like) instead of exactly; the setting that decides it is not in this repository.</summary>
        private bool CheckIsChangShang()
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.CheckIsChangShang");
        }

        /// <summary>The number of rows sql returns on the photo reports' connection.</summary>
        private object GetCount(string sql, string DBName)
        {
            return Convert.ToInt32(Ado.Value(BaseDal.GetConnStr(DBName), "select count(1) from (" + sql + ") t"));
        }

        #endregion

        internal sealed partial class MobileHolder
        {
            /// <summary>The mobile number the rows are matched against.</summary>
            internal string mobile;
        }

        /// <summary>Adds the customer's gift rows to the bill's promotion tables (SavePromoGive); the SQL is not in this repository.</summary>
        private bool SavePromoBtype(string btypeid, string billNid, string DBName, string BillType, string TypeUseruuID)
        {
            return NotInRepository.Value<bool>("WebEditionQueryProvider.SavePromoBtype(btypeid, ...)");
        }
    }
}
