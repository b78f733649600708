using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;
using System.Linq;
using System.Web;
using System.Text;
using Holders;
using Newtonsoft.Json;
using DBUtility;
using System.Data.Common;
using System.Data.OleDb;
using Dapper;
using System.IO;
using static Model.WltKhtModel;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one:
    /// each runs the same member of the sibling named above it, or is written here after it
    /// where it calls this edition's own helpers (GetMaxBillCode).
    /// After them: AddPtypeGroupSet on this edition's own table, and the helpers the
    /// edition's own pieces call.
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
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

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            return new WebEditionQueryProvider().CheckMobileWhenUpdateBtype(btypeid, mobile, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetStockAll(string DBName)
        {
            return new WebEditionQueryProvider().GetStockAll(DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetEmployeeAll(string DBName)
        {
            return new WebEditionQueryProvider().GetEmployeeAll(DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate, string beginusedate, string endusedate, string loginid, string btypeid, string moneyname, string ExplainName, string billtypeid, string state, string atypeid, string accountid, int page, int pagesize, ref int count, string DBName)
        {
            return new PunchListQuery().GetMoneyBillTableList(beginbilldate, endbilldate, beginusedate, endusedate, loginid, btypeid, moneyname, ExplainName, billtypeid, state, atypeid, accountid, page, pagesize, ref count, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override string GetTypeIDByUserCode(string usercode, string DBName)
        {
            return new PunchListQuery().GetTypeIDByUserCode(usercode, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            return new PunchListQuery().GetTypeIDByUserCode(busercode, logincode, fullname, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            return new WebEditionQueryProvider().GetNumByBUserCode(busercode, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            return new WebEditionQueryProvider().GetBtypeSelect(fullNameOrUserCode, parid, ref count, page, pageSize, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetCusByLodeList(string lodeid, string @where, string DBName)
        {
            return new WebEditionQueryProvider().GetCusByLodeList(lodeid, @where, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName)
        {
            return new PunchListQuery().GetBtypeFinishTableList(page, pagesize, ref count, begindate, enddate, loginid, lode, DBName);
        }

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return new WebEditionQueryProvider().GetBtypeidToSelect(DBName);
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

        /// <summary>As WebEditionQueryProvider does it.</summary>
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return new WebEditionQueryProvider().ImportWaysOfGivingData(LoginId, staDate, endDate1, DBName);
        }

        // ImportPeriodPromotionData: as PunchListQuery.PeriodPromotionImport.cs
        /// <summary>
        /// 导入周期返利方案数据
        /// </summary>
        /// <param name="staDate">开始时间</param>
        /// <param name="endDate1">结束时间</param>
        /// <param name="btypeids">客户</param>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            string queryPolicy = string.Format(StringResources.GetString(4020363), EscapeSql(endDate1), EscapeSql(staDate));
            DataTable dtPolicy = DbHelperSQL.Query(PubConstant.GetConnectionString(DBName), queryPolicy).Tables[0];
            string tempSql = string.Empty;
            string staDat2 = string.Empty;
            string endDat2 = string.Empty;
            string remark = string.Empty;
            string LossAdress = string.Empty;
            string applyreson = string.Empty;
            //获取有多少个返利方案
            if (dtPolicy.Rows.Count > 0)
            {
                for (int i = 0; i < dtPolicy.Rows.Count; i += 1)
                {
                    billCode = GetMaxBillCode(this, DBName);
                    LossAdress = ClientNumber;
                    DateTime dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766158)]));
                    staDat2 = dtime.ToString(StringResources.GetString(115449));
                    dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766177)]));
                    endDat2 = dtime.ToString(StringResources.GetString(115449));
                    remark = StringResources.GetString(766192);
                    string reasonPrefix = StringResources.GetString(766233);
                    string policyName = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(358857)]);
                    dtime = Convert.ToDateTime(Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(766238)]));
                    applyreson = string.Concat(reasonPrefix, policyName, dtime.ToString(StringResources.GetString(139370)));
                    string insertFormat = StringResources.GetString(766257);
                    object[] insertArgs = new object[14];
                    insertArgs[0] = LossAdress;
                    insertArgs[1] = billCode.Split(new char[] { (char)IntConstants.Get(238108) })[IntConstants.Get(238112)];
                    insertArgs[2] = EscapeSql(applyreson);
                    insertArgs[3] = EscapeSql(LoginId);
                    insertArgs[4] = DateTime.Now.ToString().Replace(StringResources.GetString(18625), StringResources.GetString(26802));
                    insertArgs[5] = staDat2;
                    insertArgs[6] = endDat2;
                    insertArgs[7] = IntConstants.Get(238140);
                    insertArgs[8] = remark;
                    insertArgs[9] = StringResources.GetString(767659);
                    insertArgs[10] = StringResources.GetString(767676);
                    insertArgs[11] = IntConstants.Get(238160);
                    insertArgs[12] = StringResources.GetString(767693);
                    insertArgs[13] = DateTime.Now;
                    tempSql = string.Format(insertFormat, insertArgs);
                    string[] sqlArr = new string[6];
                    sqlArr[0] = tempSql;
                    sqlArr[1] = StringResources.GetString(767710);
                    sqlArr[2] = LossAdress;
                    sqlArr[3] = StringResources.GetString(64599);
                    sqlArr[4] = DateTime.Now.ToShortDateString();
                    sqlArr[5] = StringResources.GetString(767852);
                    tempSql = string.Concat(sqlArr);
                    int classQuery = DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(DBName), tempSql);
                    string btypeid = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(31146)]);
                    string etypeid = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767861)]);
                    string typequery = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767899)]);
                    string detailType = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(767914)]);
                    string checktype = Convert.ToString(dtPolicy.Rows[i][StringResources.GetString(359889)]);
                    if (classQuery > 0)
                    {
                        int iRetu1 = InsertPromotionPtype2PromotionClass(this, LossAdress, btypeid, etypeid, DBName);
                        int iRetu2 = InsertPromotionGift2PromotionClass(this, LossAdress, typequery, DBName);
                        int iRetu3 = InsertPromotionDetail2PromotionClass(this, LossAdress, detailType, DBName);
                        int iRetu4 = InsertPromotionStore2PromotionClass(this, LossAdress, checktype, DBName);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            return new PunchListQuery().GetHttpPtypeSaleNum(btypeid, staDate, endDate, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            return new ElvaRex_3().GetPhotoSummaryDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            return new ElvaRex_3().GetPhotoDataList(pagetype, beginDate, endDate, btypeID, imgType, userID, page, pageSize, ref count, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            return new ElvaRex_3().GetPhotoUrl(pagetype, beginDate, endDate, btypeID, imgType, userID, billID, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            return new PunchListQuery().GetBelratorCarLoadSourceBillBody(carLoadBillID, DBName);
        }

        /// <summary>As ElvaRex_3 does it.</summary>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName)
        {
            return new ElvaRex_3().GetNoLngLatBillList(data, ref Total, DBName);
        }

        /// <summary>As PunchListQuery does it.</summary>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            return new PunchListQuery().SaveStockSituationData(PtypeID, DBName);
        }

        /// <summary>
        /// Adds the products commodityBtypeid (comma-separated ids) to product group ptypeid in
        /// SysPtypeGroupSet (ptypeid, typeid), the table its GetPtypeGroupSet and DelPtypeGroupSet use; a pair already there is skipped. True when a row was added.
        /// </summary>
        public override bool AddPtypeGroupSet(string ptypeid, string commodityBtypeid, string DBName)
        {
            return EditionExecuteEach(DBName, "insert into SysPtypeGroupSet(ptypeid, typeid) select @Group, @Item"
                + " where not exists(select 1 from SysPtypeGroupSet where ptypeid=@Group and typeid=@Item)", ptypeid, commodityBtypeid);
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
