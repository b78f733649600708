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

namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Abstract members the first commit held for the sibling editions but not for this one,
    /// written here after the sibling named above each.
    /// </summary>
    public partial class IxreDex_12_0 : BaseWEBEditionName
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

        // CheckMobileWhenUpdateBtype: as WebEditionQueryProvider.10.cs
        /// <summary>
        /// 校验往来帐表手机号是否已经存在
        /// </summary>
        /// <param name="btypeid">往来单位id</param>
        /// <param name="mobile">手机号</param>
        /// <returns></returns>
        public override bool CheckMobileWhenUpdateBtype(string btypeid, string mobile, string DBName)
        {
            string sqlWhere = "";
            // When updating, the partner's own row is excluded so its current number doesn't count
            // as a duplicate. With no id, as for a new partner, every row is checked.
            if (!string.IsNullOrEmpty(btypeid))
            {
                sqlWhere = " AND TypeID !='" + EscapeSqlLiteral(btypeid) + "'";
            }
            // An empty mobile number is reported as free without querying, so partners with no
            // number never clash with each other.
            if (string.IsNullOrEmpty(mobile))
            {
                return true;
            }

            // Deleted rows are ignored. True means no other active row holds this number.
            if (Convert.ToInt32(SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), CommandType.Text, "SELECT COUNT(1) MobileTel FROM T_BaseType WHERE MobileTel = '" + EscapeSqlLiteral(mobile) + "' AND isDelete = 0" + sqlWhere)) > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        // GetStockAll: as WebEditionQueryProvider.10.cs
        /// <summary>
        /// 获取库存商品基础数据
        /// </summary>
        /// <returns></returns>
        public override DataTable GetStockAll(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT SbarCode FROM T_BarCode WHERE SbarCode IS NOT NULL").Tables[0];
        }

        // GetEmployeeAll: as WebEditionQueryProvider.10.cs
        public override DataTable GetEmployeeAll(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT TypeID,FullName FROM T_BaseType WHERE TypeFlag=1 AND IsDelete=0").Tables[0];
        }

        // GetMoneyBillTableList: as PunchListQuery.10.cs
        public override DataTable GetMoneyBillTableList(string beginbilldate, string endbilldate, string beginusedate, string endusedate, string loginid,
                                string btypeid, string moneyname, string ExplainName, string billtypeid, string state, string atypeid, string accountid, int page, int pagesize,
                                ref int count, string DBName)
        {
            string where = "";
            if (!string.IsNullOrEmpty(beginbilldate) && !string.IsNullOrEmpty(endbilldate))
            {
                var me1 = new string[6];
                me1[0] = where;
                me1[1] = " and (BillDate>='";
                me1[2] = EscapeSqlText(beginbilldate);
                me1[3] = "' and BillDate<'";
                me1[4] = EscapeSqlText(endbilldate);
                me1[5] = "')";
                where = string.Concat(me1);
            }
            if (!string.IsNullOrEmpty(beginusedate) && !string.IsNullOrEmpty(endusedate))
            {
                var me3 = new string[6];
                me3[0] = where;
                me3[1] = " and (UseDate>='";
                me3[2] = EscapeSqlText(beginusedate);
                me3[3] = "' and UseDate<'";
                me3[4] = EscapeSqlText(endusedate);
                me3[5] = "')";
                where = string.Concat(me3);
            }
            if ((!string.IsNullOrEmpty(loginid)))
            {
                where = where + "  and LoginID='" + EscapeSqlText(loginid) + "'";
            }
            if ((!string.IsNullOrEmpty(btypeid)))
            {
                where = where + "  and Btypeid='" + EscapeSqlText(btypeid) + "'";
            }
            if ((moneyname != null && moneyname != ""))
            {
                where = where + " and (TypeID=50 Or TypeID1=50) and (MoneyName>='" + EscapeSqlText(moneyname) + "' and MoneyName<'" + EscapeSqlText(moneyname) + "柚ｸ')";
            }
            if ((!string.IsNullOrEmpty(billtypeid)))
            {
                where = where + "  and TypeID1='" + EscapeSqlText(billtypeid) + "'";
            }
            if (!string.IsNullOrEmpty(state))
            {
                if ((state == "0"))
                {
                    where = where + " and Checked=0";
                }
                else
                {
                    if ((state == "1"))
                    {
                        where = where + " and Checked=1";
                    }
                }
            }
            if ((!string.IsNullOrEmpty(atypeid)))
            {
                where = where + " and atypeid='" + EscapeSqlText(atypeid) + "'";
            }
            if ((!string.IsNullOrEmpty(accountid)))
            {
                where = where + " and AccountID='" + EscapeSqlText(accountid) + "'";
            }


            count = int.Parse(DbHelperSQL.Query(DBName, "select count(*) from MWMoneyBillView where 1=1" + where).Tables[0].Rows[0][0].ToString());
            return DbHelperSQL.QueryList(DBName, "SPWebMoneyMaint", new string[] { "@order", "@PageSize", "@where", "@PageIndex" }, new object[] { "BillDate desc,TimeStamps desc", pagesize, where, page });
        }

        // GetTypeIDByUserCode: as PunchListQuery.10.cs
        public override string GetTypeIDByUserCode(string usercode, string DBName)
        {
            return DbHelperSQL.GetsingleByString(DBName, "select TypeID from EmployeeBase where deleted=0  and  UniqueID=@0", usercode ?? "");
        }

        // GetTypeIDByUserCode: as PunchListQuery.10.cs
        public override int GetTypeIDByUserCode(string busercode, string logincode, string fullname, string DBName)
        {
            return DbHelperSQL.GetsingleByInt(DBName, "select count(1) from BillAndSort where TypeID=150 and UniqueID=@0 and (FullName like @1+'%' or code like @1+'%')", busercode ?? "", fullname ?? "", logincode ?? "");
        }

        // GetNumByBUserCode: as WebEditionQueryProvider.10.cs
        public override int GetNumByBUserCode(string busercode, string DBName)
        {
            // This uses the same TypeFlag and IsDelete filter as GetEmployeeAll.
            return (int)SqlHelper.GetSingle(DbHelperSQL.GetSqlStringByDBName(DBName), "select count(1) from t_basetype where TypeFlag = 1 and isdelete = 0 and UserCode = '" + EscapeSqlLiteral(busercode) + "'");
        }

        // GetBtypeSelect: as WebEditionQueryProvider.45.cs
        /// <summary>
        /// 分页查找往来单位
        /// </summary>
        public override DataTable GetBtypeSelect(string fullNameOrUserCode, string parid, ref int count, int page, int pageSize, string DBName)
        {
            var sqlSearch = "";
            var sqlCount = "";
            var sqlBtype = "";

            if (String.IsNullOrEmpty(parid))
            {
                if (String.IsNullOrEmpty(fullNameOrUserCode))
                {
                    sqlSearch += "  where  1 = 1 ";
                }
                else
                {
                    sqlSearch += "  where  (BUSINESSUNIT.FullName like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " or BUSINESSUNIT.UserCode like '%" + EscapeSql(fullNameOrUserCode) + "%'";
                    sqlSearch += " )";
                }
                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                sqlBtype = $@"SELECT  DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  {sqlSearch} and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > { (page-1)* pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";
            }
            else
            {
                #region 子层级

                sqlCount = $@"SELECT COUNT(*) AS 'COUNT' FROM [dbo].[BUSINESSUNIT] WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ";
                sqlBtype = $@"SELECT DBID, UserCode, FullName, Shortname, CAST(Kind AS INT) AS kind, ParentListIDFromTop  FROM (SELECT DBID, ISENABLE, UserCode, FullName, Shortname, Kind,  ROW_NUMBER() OVER ( ORDER BY BUSINESSUNIT.usercode ) AS RowNumber, ParentListIDFromTop ,CO_Model FROM    [dbo].[BUSINESSUNIT]  WHERE parentid ='{EscapeSql(parid)}' and BUSINESSUNIT.Kind in (3,4) and BUSINESSUNIT.ISenable = 1 ) AS a WHERE   RowNumber > {(page - 1) * pageSize}    AND RowNumber <= {((page - 1) * pageSize) + pageSize} ";

                #endregion

            }
            count = Convert.ToInt32(DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlCount).Tables[0].Rows[0]["COUNT"]);
            return DbHelperSQL.Query(HGLoadConfig.GetSingleConfigPartInfo(DBName), sqlBtype).Tables[0];
        }

        // GetCusByLodeList: as WebEditionQueryProvider.24.cs
        public override DataTable GetCusByLodeList(string lodeid, string @where, string DBName)
        {
            string rtn = "";
            if ((Sentinel0052.IsNullOrEmpty(@where) ? 1 : 0) == IntConstants.Get(102256))
            {
                rtn = SingletonHolder0835.Format(StringResources.GetString(493849), @where, StringResources.GetString(160663));
            }
            DbHelperSQL dbHelperSQL = VesperMarker.Serialize(InstanceHolder1066.Create(), DBName);
            string[] strings = StringArrayFactory.CreateArray(IntConstants.Get(102260));
            strings[IntConstants.Get(102264)] = StringResources.GetString(636178);
            strings[IntConstants.Get(102268)] = lodeid;
            strings[IntConstants.Get(102272)] = StringResources.GetString(636576);
            strings[IntConstants.Get(102276)] = rtn;
            strings[IntConstants.Get(102280)] = StringResources.GetString(636615);
            return InstanceHolder1158.Convert(Sentinel90.Transform(Supplier.Select2(dbHelperSQL, SelfHolder034.Build(strings))), IntConstants.Get(102284));
        }

        // GetBtypeFinishTableList: as PunchListQuery.10.cs
        public override DataTable GetBtypeFinishTableList(int page, int pagesize, ref DataTable count, string begindate, string enddate, string loginid, string lode, string DBName)
        {
            string where = "";
            string where1 = "";
            string where2 = "";
            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {
                var me1 = new string[6];
                me1[0] = where;
                me1[1] = " and (BillDate>='";
                me1[2] = EscapeSqlText(begindate);
                me1[3] = "' and BillDate<'";
                me1[4] = EscapeSqlText(enddate);
                me1[5] = "')";
                where = string.Concat(me1);
                var me4 = new string[6];
                me4[0] = where1;
                me4[1] = " and (CheckBillDate>='";
                me4[2] = EscapeSqlText(begindate);
                me4[3] = "' and CheckBillDate<'";
                me4[4] = EscapeSqlText(enddate);
                me4[5] = "')";
                where1 = string.Concat(me4);
            }
            if ((!string.IsNullOrEmpty(loginid)))
            {
                where2 = where2 + " and LoginID='" + EscapeSqlText(loginid) + "'";
            }
            if ((!string.IsNullOrEmpty(lode)))
            {
                where2 = where2 + " and Lode='" + EscapeSqlText(lode) + "'";
            }

            count = DbHelperSQL.Query(DBName, "SELECT ISNULL(SUM(fullNum),0) as fullNum FROM (SELECT  (select COUNT(1) from Bill where Checked=1 and TypeID=51 " + where + where2 + ") AS fullNum FROM dbo.Bill WHERE   TypeID = 50  "
                + where1 + where2 + " group by BTypeID) AS temp ").Tables[0];
            return DbHelperSQL.QueryList(DBName, "SPWebProportocol", new string[] { "@order", "@PageSize", "@where", "@where1", "@where2", "@PageIndex" }, new object[] { "count(BillID) desc", pagesize, where, where1, where2, page });
        }

        // GetBtypeidToSelect: as WebEditionQueryProvider.10.cs
        public override DataTable GetBtypeidToSelect(string DBName)
        {
            return SqlHelper.Query(DbHelperSQL.GetSqlStringByDBName(DBName), "SELECT typeid FROM T_BaseType WHERE IsDelete=0").Tables[0];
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

        // ImportWaysOfGivingData: as WebEditionQueryProvider.39.cs
        public override bool ImportWaysOfGivingData(string LoginId, string staDate, string endDate1, string DBName)
        {
            return true;
        }

        // ImportPeriodPromotionData: as PunchListQuery.35.cs
        /// <summary>
        /// 导入周期返利方案数据
        /// </summary>
        /// <param name="staDate">开始时间</param>
        /// <param name="endDate1">结束时间</param>
        /// <param name="btypeids">客户</param>
        public override bool ImportPeriodPromotionData(string billCode, string staDate, string endDate1, string btypeids, string LoginId, string DBName)
        {
            string queryPolicy = string.Format(StringResources.GetString(4020363), EscapeSql(endDate1), EscapeSql(staDate));
            DataTable dtPolicy = DBUtilityG.ExecuteTable(DBUtilityG.GetConnectionString(DBName), queryPolicy);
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
                    int classQuery = DBUtilityG.ExecuteNonQuery(DBUtilityG.GetConnectionString(DBName), tempSql);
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

        // GetHttpPtypeSaleNum: as PunchListQuery.47.cs
        /// <summary>
        /// 销售数量
        /// </summary>
        public override string GetHttpPtypeSaleNum(string btypeid, string staDate, string endDate, string DBName)
        {
            // The between bounds include both ends, and they are compared as text, so both dates
            // need the same format as the stored submitDate.
            string sql = string.Format(@"select isnull(sum(qty), 0) from billline 
                where btypeid = '{0}' and submitDate between '{1}' and '{2}'", EscapeSql(btypeid), EscapeSql(staDate), EscapeSql(endDate));
            // isnull makes the scalar 0 when nothing matches, so the ToString call does not run on
            // a null result.
            string result = ADOhelperSqlite.executeScalar(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sql).ToString();
            return result;
        }

        // GetPhotoSummaryDataList: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片统计列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoSummaryDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            switch (pagetype)
            {
                case "car":
                    //通过调度运单来进行查询
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList({0},{1},'POWAYbill')", wherestr, 300);
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
                default:
                    selectSQL = string.Format("SELECT * FROM dbo.fn_GALTEFEN_GetPhotoSummaryDataList({0},{1},'{2}')", wherestr, 300, EscapeSqlValue(pagetype));
                    countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
                    selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
                    break;
            }
            count = Convert.ToInt32(DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL));
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetPhotoDataList: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片列表
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType">图片类型</param>
        /// <param name="userID"></param>
        /// <param name="page">当前页</param>
        /// <param name="pageSize">每页显示数</param>
        /// <param name="count">总条数</param>
        /// <returns></returns>
        public override DataTable GetPhotoDataList(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, int page, int pageSize, ref int count, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
            }
            if (DataConvert.CDBNullToStr(endDate) != string.Empty)
            {
                wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            string countSQL = "";
            string selectSQL = "";
            selectSQL = string.Format("SELECT * FROM fn_GALTEFEN_GetPhoto({0},{1})", wherestr, 300);
            countSQL = string.Format("SELECT COUNT(1) FROM ({0}) A", selectSQL);
            selectSQL = "SELECT * FROM (SELECT *,ROW_NUMBER() OVER(order by ImgType ) Autoid FROM (" + selectSQL + ") A) Main WHERE Autoid BETWEEN " + ((page - 1) * pageSize + 1) + " AND " + page * pageSize;
            count = (int)DbHelperSQL.GetSingle(DbHelperSQL.GetConnSting(DBName), countSQL);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetPhotoUrl: as ElvaRex_3.55.cs
        /// <summary>
        /// 获取图片地址
        /// </summary>
        /// <param name="beginDate"></param>
        /// <param name="endDate"></param>
        /// <param name="btypeID"></param>
        /// <param name="imgType"></param>
        /// <param name="userID"></param>
        /// <param name="billID">单据编号</param>
        /// <returns></returns>
        public override DataTable GetPhotoUrl(string pagetype, string beginDate, string endDate, string btypeID, string imgType, string userID, string billID, string DBName)
        {
            string wherestr = "";
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND A.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }
            }
            else
            {
                if (DataConvert.CDBNullToStr(beginDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY>= '{0}'", EscapeSqlValue(beginDate));
                }
                if (DataConvert.CDBNullToStr(endDate) != string.Empty)
                {
                    wherestr += string.Format(" AND B.YEARMONTHDAY<= '{0}'", EscapeSqlValue(endDate));
                }

            }
            wherestr += this.AppendWhere(imgType != "-1", " AND ", " C.ImgType='" + EscapeSqlValue(imgType) + "'");
            wherestr += this.AppendWhere(userID != "-1", " AND ", " C.SubmitUserID='" + EscapeSqlValue(userID) + "'");
            if (DataConvert.CDBNullToStr(billID) != string.Empty)
            {
                wherestr += this.AppendWhere(billID != "-1", " AND ", " A.Code='" + EscapeSqlValue(billID) + "'");
            }
            string selectSQL = "";
            string ftable = "";
            switch (pagetype)
            {
                case "car":
                    ftable = "POWAYBill";
                    break;
                case "SendBillLoad":
                    ftable = "POOrder";
                    break;
                case "GPS":
                    ftable = "POWAYBill";
                    break;
                case "Summary":
                    ftable = "POWAYS";
                    break;
                default:
                    break;
            }
            selectSQL = string.Format(@" SELECT DISTINCT C.* from {0} A 
                                            INNER JOIN t_MB_Photos B ON A.FID=B.BillID
                                            INNER JOIN t_MB_Photos_Files C ON B.PhotoID=C.PhotoID
                                            WHERE 1=1 {1}",ftable,wherestr);
            return DbHelperSQL.Query(DbHelperSQL.GetConnSting(DBName), selectSQL).Tables[0];
        }

        // GetBelratorCarLoadSourceBillBody: as PunchListQuery.47.cs
        /// <summary>
        /// 获取装车单的车载信息
        /// </summary>
        /// <param name="carLoadBillID"></param>
        /// <param name="DBName"></param>
        public override DataTable GetBelratorCarLoadSourceBillBody(string carLoadBillID, string DBName)
        {
            string sqlCommand = "";
            // The two CASE tests compare typeName with itself or check it for null, so their THEN
            // branch is the one taken whenever typeName is null or equal to itself; the seed type
            // is then looked up by product code under the sort tied to the customer's parent.
            sqlCommand = string.Format(@"SELECT 'gc' AS nativeID,gc.id AS 
            nativeBillID,isnull(billNo,'') AS nativeBillNo,isnull(opBTypeName,'') AS 'BtypeName',gcbtype2ware.[guid], 
isnull(ptype.fullname, '') as typeName, gcbtype2ware.loadDriver, gcbtype2ware.loadCarNo , gcbtype2ware.volume, 
            gcbtype2ware.weight,isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.id FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) 
                    and typecode =ptypecode.code ) 
                 ELSE gcbtype2ware.stypeID END,'') AS seedTypeID, warehouse.name as warename, 
            isnull(CASE 
                 WHEN typeName = typeName or typeName IS NULL 
                 THEN 
                 (SELECT stype.fullname FROM stype where stype.parid in(SELECT seedsortid FROM dbo.lowpricecrmdtl WHERE opBtypeID = suserObtype.parid) and typecode =ptypecode.code ) 
                 ELSE btypestype.name END,'') AS 'SeedTypeName','1' as SeedNum, gcbtype.deleteTime 
            FROM gcline2btype  left join gcbtype on gcbtype.id = gcline2btype.bTypeID 
            left join gc on gc.id = gcline2btype.gcID
            left join gcbtype2ware on gcbtype2ware.gcBTypeID = gcbtype.id  left join 
        btype as suserObtype on suserObtype.fullname =gc.opBTypeName left join btypestype on btypestype.id = gcbtype2ware.stypeid  left join 
  warehouse on gcbtype2ware.warehouseid = warehouse.id left join ptype on ptype.id = gcbtype2ware.typeid left join ptypecode on gcbtype2ware.typeid = ptypecode.ptypeid
WHERE gc.id = '{0}'", EscapeSql(carLoadBillID));
            DataTable dt = DBHelperSQLite.QueryRow(DBHelperSQLite.GetDataBase(HttpRuntime.Cache.Get("SQLiteUrl").ToString(), DBName), sqlCommand);
            // GetCarLoadLode matches nativeBillType on "gcBill" while this method maps "gc"; a
            // caller passing the same billType to both would get "carLoadBill" here but
            // "carLoadBillN" there.
            return dt;
        }

        // GetNoLngLatBillList: as ElvaRex_3_.cs
        /// <summary>
        /// 获取无经纬度的预约单列表(整网)
        /// </summary>
        /// <param name="data"></param>
        /// <param name="Total"></param>
        /// <param name="DBName"></param>
        /// <returns></returns>
        public override DataTable GetNoLngLatBillList(GetNoLngLatBillListModel data, ref int Total, string DBName) => throw new DBUtilityException();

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
