using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Model;
using static Model.Web_Query;
using System.Linq;
using Holders;
using System.Text;
using DBUtility;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Dapper;
using System.IO;

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one,
    /// written here after the sibling named above each.
    /// </summary>
    internal partial class ElvaRex_3 : BaseWEBEditionName
    {
        // GetBelratorBtypeTable: as PunchListQuery.2.cs
        /// <summary>
        /// 取款式档案列表
        /// </summary>
        public override DataTable GetBelratorBtypeTable(BelratorSelector model, ref int count, string DBName)
        {
            string StrWhere = "";
            SqlParameter[] parameters = { new SqlParameter("@StyleNumber", !string.IsNullOrEmpty(model.Style)?model.Style :""), //搜索关键字
                                        new SqlParameter("@taobao1", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":""),
                                        new SqlParameter("@taobao2", !string.IsNullOrEmpty(model.TaoBao)?"%" + model.TaoBao.Trim() + "%":"") };
            StrWhere += " and (@StyleNumber='' or m.StyleNumber=@StyleNumber)";
            if (!string.IsNullOrEmpty(model.TaoBao))
            {
                StrWhere = " and (@StyleNumber='' or m.StyleNumber=@StyleNumber) and (m.TaoBao like @taobao1 or m.StyleNo like @taobao2)";
            }

            count = new DataBase().GetDataBase(DBName).Query("SELECT m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere, parameters).Tables[0].Rows.Count;

            DbHelperSQL dbSql = new DataBase().GetDataBase(DBName);
            string StrSql = "SELECT TOP " + model.PageSize + " m.* FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " AND m.StyleNumberID NOT IN (SELECT TOP " + model.StartIndex + " m.StyleNumberID FROM dbo.View_BelratorAllocation AS m WHERE 1=1" + StrWhere
                + " ORDER BY m.UploadTime DESC) ORDER BY m.UploadTime DESC";
            return dbSql.Query(StrSql, parameters).Tables[0];
        }

        // GetBelratorCarLoadBillIndex: as PunchListQuery.3.cs
        /// <summary>
        /// 获取采购发货管理表头
        /// </summary>
        /// <param name="clbi">条件</param>
        /// <param name="page">页面码</param>
        /// <param name="pageSize">输出行数</param>
        /// <param name="count">总行数</param>
        /// <returns>采购发货管理表头</returns>
        public override DataTable GetBelratorCarLoadBillIndex(Model.Web_Query.Query_CarLoadBillIndex clbi, int page, int pageSize, ref int count, string DBName = null)
        {
            
            // 范围-通知单
            string w = "";
            // The bill number range needs both ends and is inclusive. It compares values as
            // strings.
            if (!string.IsNullOrEmpty(clbi.BeginBillNo) && !string.IsNullOrEmpty(clbi.EndBillNo))
            {
                string[] str = new string[6];
                str[0] = w;
                str[1] = " and BillNo >= '";
                str[2] = EscapeSqlLiteral(clbi.BeginBillNo);
                str[3] = "' and BillNo <= '";
                str[4] = EscapeSqlLiteral(clbi.EndBillNo);
                str[5] = "'";
                w = string.Concat(str);
            }
            // - 客商
            if (!string.IsNullOrEmpty(clbi.Cversion))
            {
                w = string.Concat(w, " and (Supplier = '", EscapeSqlLiteral(clbi.Cversion), "')");
            }

            count = Convert.ToInt32(DbHelperSQL.GetHelper(DBName).Query(string.Concat("Select count(*) From BelratorCarLoadBillIndex Where 1=1", w)).Tables[0].Rows[0][0]);

            DbHelperSQL du = DbHelperSQL.GetHelper(DBName);
            string[] str1 = new string[6];
            str1[0] = "Select BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From(Select row_number() over(order by BelratorCarLoadBillIndex.BillDate) as DataIndex, BillNo,BillDate,Tag,Recorder,Supplier,Department,TradingWay,Staff,SReceivingbank,WarehouseCode,CurrencyType,CheckDate,Checkor,Remark,HeadState,Kind,CheckResult,LockState,Creator,CreateDate,Modifyer,ModifyDate,CloseDate,Closer From BelratorCarLoadBillIndex Where 1=1 ";
            str1[1] = w;
            str1[2] = ") as temp Where DataIndex >= ";
            // Here page is also a row offset. DataIndex starts at 1, so page=20 and pageSize=10
            // select DataIndex 21 to 30, ordered by BillDate.
            str1[3] = (page + 1).ToString();
            str1[4] = " And DataIndex <= ";
            str1[5] = (page + pageSize).ToString();
            return du.Query(string.Concat(str1)).Tables[0];
        }

        // ifExistLodeName: as IxreDex_12_0.26.cs
		public override int ifExistLodeName(string lodeName, string lodecode, string DBName)
		{
			string sql = "";
			if (!string.IsNullOrEmpty(lodeName))
			{
				sql = string.Concat(StringResources.GetString(636648), lodeName, StringResources.GetString(18361));
			}
			else
			{
				if (!string.IsNullOrEmpty(lodecode))
				{
					sql = string.Concat(StringResources.GetString(636769), lodecode, StringResources.GetString(18361));
				}
			}
			System.Data.DataTable dataTable = Supplier.Select2(VesperMarker.Serialize(InstanceHolder1066.Create(), DBName), sql).Tables[0];
			return dataTable.Rows.Count;
		}

        // GetBelratorUser: as PunchListQuery.23.cs
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string sql = string.Empty;
            if (type.Contains("1070"))
            {
                sql = " and IsCUser<1 ";
            }
            string sqlCon = string.Format(" WHERE  type<9 {0} ", sql);  
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "[t_user] with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , [id],userno,username,password,disabled FROM [t_user]  {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // GetData: as PunchListQuery.23.cs
       public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {

            string sqlCon = string.Format(" WHERE   istransact =0   AND     UserID> 2    And  expireddate>=GETDATE() And LoginID> 0  {0}", loginid);   
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_UserOnLineState with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , * FROM  t_UserOnLineState {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // DelJurisdiction: as PunchListQuery.23.cs
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("DELETE FROM {0} WHERE {1}='{2}' and {3}='{4}' and {5}='{6}'", "t_RightObject", "optype", "1", "rightid", EscapeSqlText(rightid), "objname", EscapeSqlText(num)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }

        // DelCallPlanning: as PunchListQuery.23.cs
        public override int DelCallPlanning(string billid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }

        // GetCallPlanningDetailList: as PunchListQuery.23.cs
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            string sqlCon = string.Format(" WHERE  ParentId='{0}'", EscapeSqlText(billid));
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_empBaiCusPlanI with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" SELECT  *,cast(ChargeFrom as nvarchar(18))+' 到 '+cast(ChargeTo as nvarchar(18)) as TimeInt FROM  t_empBaiCusPlanI {0} ", sqlCon));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // DelCallPlanningCustomer: as PunchListQuery.23.cs
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' and   {5}='{6}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid), "Remarks", EscapeSqlText(customerid), "SortCode", EscapeSqlText(num)));
            int highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
            if (highSeasnum > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                strSql2.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' ", "t_empBaiCusPlanVisitI", "ParentId", EscapeSqlText(billid), "SortCode", EscapeSqlText(num)));
                strSql2.Append(string.Format(" SELECT ID FROM {0} WHERE {1}='{2}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
                DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
                if (data.Rows.Count == 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
                    highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql3.ToString());
                }
            }
            return highSeasnum;

        }

        // GetEmBaiCusPlanById: as PunchListQuery.23.cs
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT BillId,max(SortCode) as SortCode FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            sort = data.Rows.Count;
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(string.Format("SELECT BillId,count(ID) as ID FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
            return data;
        }

        // GetExcelData: as PunchListQuery.32.cs
        public override DataTable GetExcelData(string loginId, string cusname, string nub, string DBName)
        {
            string _Wheresql = "";
            if (!string.IsNullOrEmpty(loginId))
            {
                _Wheresql = _Wheresql + string.Format(" and HisSales like '%{0}%'", EscapeSql(loginId));
            }

            if (!string.IsNullOrEmpty(cusname))
            {
                _Wheresql = _Wheresql + string.Format(" and CustomerNO like '%{0}%'", EscapeSql(cusname));
            }

            if (!string.IsNullOrEmpty(nub))
            {
                _Wheresql = _Wheresql + string.Format(" and TradeNUB like '%{0}%'", EscapeSql(nub));
            }
            string _SQL = string.Format(@"select pls.快照日期,so.合同号 as 单号,so.客户名称,so.产品名称,so.内部单号 as 货号,so.数量,so.单位,so.单价,so.金额,'' as 业务名称,so.订单员,'' as 跟单员,'' as 订单状态,'' as 钻石等级,'' as 是否退返,so.交货期 as 订船期,'' as 备货期,'' as 未定,指定日期,'' as 出货日期,'' as 已出货数,'' as 未出货数,'' as 已列装未出数,'' as 自购金额,
                            '' as 出货率,'' as 完成状态,'' as 确认否 from tb_ProductionLog pls inner join View_SaleOrderBackUpStockHistory so on pls.RemarkDate=so.状态确认日期
                            where 1=1  {0}", _Wheresql);
            return DbHelperSQL.Query(_SQL, DBName);
        }

        // DelSimpleCallPlanning: as IxreDex_12_0.27.cs
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(@"DELETE SimpleCallPlanning WHERE BillID ='" + SqlEscape(billid) + @"';
            DELETE LodeCus WHERE Lodeid='" + SqlEscape(billid) + @"';DELETE SimpleCallPlanningDetail WHERE SimpleCallPlanningDetail.LodeId = '" + SqlEscape(billid) + "'");

            return SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString());
        }

        // GetSimpleCallPlanningDetailList: as IxreDex_12_0.27.cs
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}' ORDER BY DisplayOrder ASC", SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }

        // GetNewSimpleCallPlanningList: as IxreDex_12_0.27.cs
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}'",
              SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }

        // ImportWaysOfGivingData: as WebEditionQueryProvider.39.cs
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        // SaveStockSituationData: as PunchListQuery.54.cs
        /// <summary>
        /// 保存指定商品的出入库汇总信息
        /// </summary>
        /// <param name="PtypeID"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override bool SaveStockSituationData(string PtypeID, string DBName)
        {
            throw new Exception();
        }
    }
}
