using System;
using System.Linq;
using System.Text;
using System.Data;
 
//供应链系统

namespace DBUtility.WEBEditionName
{
    partial class ERPA8Top_98_3 : BaseWEBEditionName
    {
        #region 获取客户账期提醒
        /// <summary>
        /// 客户对账
        /// </summary>
        public override DataTable GetCustomerSignBillImage(string btypeid, string etypeid, string begindate, string enddate, string zero, int page, int pagesize, ref int count, string DBName)
        {
            string strWhere = "";
            string swhere2 = "";
            string SwhereS = "";
            string strwhere = "";
            string strGroup = "";
            if (!string.IsNullOrEmpty(btypeid))
            {
                strWhere = strWhere + "And  btypeid='" + btypeid + "'";
                swhere2 = swhere2 + "And  btypeid='" + btypeid + "'";
                SwhereS = SwhereS + "And  btypeid='" + btypeid + "'";
            }
            if (!string.IsNullOrEmpty(etypeid))
            {
                strwhere = strwhere + " AND FCurrentStaffID='" + etypeid + "'";
            }

            if (!string.IsNullOrEmpty(begindate) && !string.IsNullOrEmpty(enddate))
            {

                string[] CPHere1 = { strWhere, " and fContractDate between", "'", begindate, "'", " and '", enddate, "'" };
                strWhere = string.Concat(CPHere1);
                string[] CPHere2 = { swhere2, " and fContractDate between", "'", begindate, "'", " and '", enddate, "'" };
                swhere2 = string.Concat(CPHere2);
                string[] CPHere3 = { SwhereS, " and fContractDate between", "'", begindate, "'", " and '", enddate, "'" };
                SwhereS = string.Concat(CPHere3);

            }
            if (string.IsNullOrEmpty(zero))
            {
                strGroup = strGroup + "HAVING SUM(fReceiveAge)>0 ";
            }

            count = DbHelperSQL.Query(DBName, string.Format(string.Format("EXEC P_ERP_CustomerSignBillImage 0,0,N'{0}',N'{1}',N'{2}',N'{3}',N'{4}'", SqlText(strWhere), SqlText(SwhereS), SqlText(swhere2), SqlText(strwhere), SqlText(strGroup)))).Tables[0].Rows.Count;
            return DbHelperSQL.Query(DBName, string.Format("EXEC P_ERP_CustomerSignBillImage {0},{5},N'{1}',N'{2}',N'{3}',N'{4}',N'{10}'", pagesize, SqlText(strWhere), SqlText(SwhereS), SqlText(swhere2), SqlText(strwhere), page, SqlText(strWhere), SqlText(SwhereS), SqlText(swhere2), SqlText(strwhere), SqlText(strGroup))).Tables[0];
        }
        #endregion

        #region 更新高级区域计划明细
        /// <summary>
        /// 高级区域计划明细
        /// </summary>
        public override int UpdateSeniorCallPlanning(string billid, string etypeid, string date, string name, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" update t_seniorcallplanning set ");
            strSql.Append("fetypeid='" + SqlText(etypeid) + "',");
            strSql.Append("fname='" + SqlText(name) + "',");
            strSql.Append("ffocusTime='" + SqlText(date) + "',");
            strSql.Append("fmodifyTime='" + SqlText(date) + "'");
            strSql.Append(" where");
            strSql.Append(" fbillid='" + SqlText(billid) + "' ");
            return DbHelperSQL.ExecuteSql(DBName, strSql.ToString());
        }
        #endregion

        #region 获取线路离店签到信息
        /// <summary>
        /// 线路离店签到信息
        /// </summary>
        public override DataTable SelectCustomersByCusId(string billid, string customerid, string DBName)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append(" select * from T_BillVisit ");
            strSql.Append(" where");
            strSql.Append(" fbillid='" + SqlText(billid) + "' ");
            strSql.Append(" and fcustomerid='" + SqlText(customerid) + "'");
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }
        #endregion

        /// <summary>
        /// 超市卖场列表
        /// </summary>
        public override DataTable GetTableBtypeLode(int page, int pagesize, ref int count, string where, string DBName)
        {
            StringBuilder swhere = new StringBuilder("");
            if (!string.IsNullOrEmpty(where))
            {
                swhere.AppendFormat("{0}{1}",".Where(\"", where + "\")");
            }
            string sql = "select * from T_SaleLodes" + swhere;
            count = DbHelperSQL.QueryInt(DBName, sql);

            StringBuilder strSql = new StringBuilder();
            strSql.Append("SELECT TOP " + pagesize + " FROM (SELECT *, 行号=(ROW_NUMBER() OVER (ORDER BY fID))");
            strSql.Append(" FROM (" + swhere + ") as T) as TT ");
            strSql.Append("   WHERE 行号 > (" + page + "-1 )*" + pagesize);
            return DbHelperSQL.Query(DBName, strSql.ToString()).Tables[0];
        }

        /// <summary>
        /// 卖场对应客户
        /// </summary>
        public override DataTable GetCusByLodeList(string lodeid, string where, string DBName)
        {
            string swhere = "";
            if (!string.IsNullOrEmpty(where))
            {
                swhere = ".Where(\""+where+"\")";
            }
            return DbHelperSQL.Query(DBName, "EXEC z_DFDelivery 'T_YW_VISIT_STORE','" + SqlText(lodeid) + "','t.fdefine4,k.fnumber fkfnumber,t.fcustomerid,km.fname fkname,max(t.fcreatetime) ftime','AND t.fdefine4<>0','fdefine4, k.fnumber,t.fcustomerid"+swhere+"'").Tables[0];
        }

#if false // repeat of ERPA8Top_98_3.PhotoQueryAndTypes.cs (SqlText): the copy there is built
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif
    }
}
