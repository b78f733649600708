using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using System.Data.SQLite;


using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Model;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
#if false // repeat of IxreDex_12_0.CustomerCards.cs (SqlEscape): the copy there is built
        private static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
#endif

        #region 删除简易分区
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(@"DELETE FROM SimpleCallPlanning WHERE BillID ='" + SqlEscape(billid) + @"';
            DELETE FROM LodeCus WHERE Lodeid='" + SqlEscape(billid) + @"';DELETE FROM SimpleCallPlanningDetail WHERE SimpleCallPlanningDetail.LodeId = '" + SqlEscape(billid) + "'");

            return SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString());
        }
        #endregion

        #region 获取分区明细表
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}' ORDER BY DisplayOrder ASC", SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }
        #endregion

        #region IOS获取分区明细表
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append(string.Format(@"SELECT * FROM SimpleCallPlanningDetail WHERE LodeId = '{0}'",
              SqlEscape(billid)));
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }

        #endregion

        #region IOS删除简易分区
        public override int DelNewSimpleCallPlanning(string billid, string customerid, string num, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append("DELETE FROM LodeCus WHERE Lodeid='" + SqlEscape(billid) + "' AND cusid ='" + SqlEscape(customerid) + "' AND num='" + SqlEscape(num) + "'");

            int count = SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString());
            if (count > 0)
            {
                StringBuilder strSql = new StringBuilder();
                strSql.Append(string.Format(@"UPDATE LodeCus SET num=num-1 WHERE Lodeid='{0}' AND num>'{1}';
                    ", SqlEscape(billid), SqlEscape(num)));
                strSql.Append("SELECT * FROM LodeCus WHERE Lodeid='" + SqlEscape(billid) + "'");
                DataTable dt = SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strSql.ToString()).Tables[0];
                if (UtilConvert.ObjToInt(dt.Rows.Count) == 0)
                {
                    StringBuilder sql = new StringBuilder();
                    sql.Append(string.Format(@"DELETE FROM SimpleCallPlanning WHERE BillID ='{0}'", SqlEscape(billid)));
                    int da = SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), sql.ToString());
                }
            }
            return count;
        }
        #endregion

        #region 获取客户列表
        public override DataTable GetLodeCusListByLodeid(string where,
                                            string billid, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            strTSql.Append("SELECT * FROM V_CustomerInfo WHERE " + where + " AND V_CustomerInfo.Cus_ID "
                + " IN (SELECT Cusid FROM LodeCus WHERE Lodeid = '" + SqlEscape(billid) + "')");

            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString()).Tables[0];
        }
        #endregion
        
  
        #region 删除未保存的分区
        public override int DelNoSaveSimpleCallPlanning(string count, string issave, string DBName)
        {
            StringBuilder strTSql = new StringBuilder();
            int topCount;
            int.TryParse(count, out topCount);

            if (issave == "0")
            {
                strTSql.Append("DELETE FROM SimpleCallPlanning WHERE BillID IN( SELECT BillID FROM SimpleCallPlanning WHERE BillNo='' LIMIT " + topCount + ")");
            }
            else
            {
                strTSql.Append("DELETE FROM SimpleCallPlanning WHERE BillID IN( SELECT BillID FROM  SimpleCallPlanning LIMIT " + topCount + ")");
            }
            return SQLite_DBHelper.ExecuteNonQuery(SQLite_DBHelper.OpenConnection(DBName), strTSql.ToString());
        }
        #endregion

        #region 获取Ptype列表
        /// <summary>
        /// 获取ptype列表
        /// </summary>
        public override DataTable GetPtypeList(string aSel, string aCondition, string parid, string DBName)
        {
            string whereStr = " 1=1 ";
            if (!UtilConvert.IsNull(parid))
            {
                if (UtilConvert.ToInt(parid) != 0)
                {
                    whereStr = "ptypeID='" + SqlEscape(parid) + "'";
                }
            }
            else
                whereStr = " 1=1 ";

            if (!UtilConvert.IsNull(aSel) && !UtilConvert.IsNull(aCondition))
            {
                if (aSel == "02")
                {
                    whereStr = "ptypeID like '%" + SqlEscape(aCondition.Trim()) + "%'";
                }
                else if (aSel == "05")//拼音
                {
                    whereStr = "cp2  like '%" + SqlEscape(aCondition.Trim()) + "%'";
                }
                else if (aSel == "01")//名称
                {
                    whereStr = "ptypename like '%" + SqlEscape(aCondition.Trim()) + "%'";
                }
            }
            DataTable dt = new DataTable();
            string sqlstr = "select * from (select [ptypeid],[parid],[ptypename],[cp2],[isleft] from ptype where " + whereStr + " limit 50) union select [ptypeid],[parid],[ptypename],[cp2],[isleft] from ptype where parid = '0' order by parid";
            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), sqlstr).Tables[0];
        }
        public override string GetPtypeParid(string Parid, string DBName)
        {
            try
            {
                string sql = string.Format("select * from ptype where ptypeid='{0}'", SqlEscape(Parid));
                return SQLite_DBHelper.ExecuteScalar(SQLite_DBHelper.OpenConnection(DBName), sql).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }
        #endregion

        #region 获取仓库列表
        /// <summary>
        /// 获取仓库列表
        /// </summary>
        public override DataTable GetStore(string selType, string nameORcode, int pagesize, int page, string parid, string DBName)
        {
            string parindex = "";
            if (UtilConvert.IsNull(parid))
            {
                parindex = "  1=1 ";
            }
            else
            {

                parindex = "  ptypeid='" + SqlEscape(parid) + "' ";
            }
            if (!UtilConvert.IsNull(nameORcode))
            {
                if (selType == "02")
                {
                    parindex = string.Format(" ptypeid in(SELECT ptypeid FROM store WHERE storeid like '%{0}%') ", SqlEscape(nameORcode));
                }
                else
                {
                    parindex = string.Format(" ptypeid in(SELECT ptypeid FROM store WHERE storename like '%{0}%') ", SqlEscape(nameORcode));
                }
            }
            string StrTsql = string.Format(@"SELECT * FROM store WHERE {0} LIMIT {1} OFFSET {2}", parindex, pagesize, page);

            return SQLite_DBHelper.ExecuteDataset(SQLite_DBHelper.OpenConnection(DBName), StrTsql).Tables[0];
        }
        #endregion

        #region 获取仓库总记录数
        /// <summary>
        /// 获取仓库总记录数
        /// </summary>
        public override int GetStoreCount(string selType, string nameORcode, string parid, string DBName)
        {
            string whereStr = "";
            string parindex = "";

            if (UtilConvert.IsNull(parid))
            {
                parindex = "  1=1 ";
            }
            else
            {

                parindex = "  ptypeid='" + SqlEscape(parid) + "' ";
            }
            if (!UtilConvert.IsNull(nameORcode))
            {
                if (selType == "02")
                {
                    parindex = "  storeid like '%" + SqlEscape(nameORcode) + "%' ";
                }
                else if (selType == "01")
                {
                    parindex = "  storename like '%" + SqlEscape(nameORcode) + "%' ";
                }
            }

            whereStr = whereStr + "SELECT COUNT(0) FROM store WHERE (" + parindex + ")";

            return UtilConvert.ObjToInt(SQLite_DBHelper.ExecuteScalar(SQLite_DBHelper.OpenConnection(DBName), whereStr));
        }
        #endregion
    }
}
