/*
 * Reads and deletes rows in the user, online-state, rights and plan tables of the database that
 * DraleRa0AccSet resolves from DBName. Each SQL statement is built as text and run through
 * DbHelperSQL. The paged readers first set the ref count from DbHelperSQL.GetCount over the same
 * WHERE clause, then select one window of rows numbered by Row_Number() over id. Text placed
 * inside quotes goes through EscapeSqlText. Plan deletions work on the header table
 * t_empBaiCusPlan and its line tables t_empBaiCusPlanI and t_empBaiCusPlanVisitI, which are keyed
 * by BillId and ParentId.
 */
using System;
using System.Data;
using System.Text;
using DBUtility;
using System.Data.SqlClient;
namespace DBUtility.WEBEditionName
{
    public partial class PunchListQuery : BaseWEBEditionName
    {
        #region 使用账套获取数据

        /// <summary>
        /// Pages over t_user rows with type below 9. When type contains "1070", it also requires
        /// IsCUser below 1. The window is rownumbers page+1 through page+pagesize, so page is a row
        /// offset and not a page number: page 20 with pagesize 10 returns rows 21 to 30.
        /// </summary>
        public override DataTable GetBelratorUser(int page, int pagesize, ref int count, string type, string DBName)
        {
            string sql = string.Empty;
            if (type.Contains("1070"))
            {
                sql = " and IsCUser<1 ";
            }
            string sqlCon = string.Format(" WHERE  type<9 {0} ", sql);  
            // count is the total of all matching rows, not only those in the window, so a caller
            // can work out how many pages there are.
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "[t_user] with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , [id],userno,username,password,disabled FROM [t_user]  {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            // Every reader in this file passes its DataSet through InSertDataTable with the same
            // argument 11 before returning it.
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

       public override DataTable GetData(int page, int pagesize, ref int count, string loginid, string DBName)
        {

            // loginid is appended as it stands after the fixed conditions, so it must be empty or
            // a complete SQL fragment that starts with AND.
            string sqlCon = string.Format(" WHERE   istransact =0   AND     UserID> 2    And  expireddate>=GETDATE() And LoginID> 0  {0}", loginid);   
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_UserOnLineState with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT  * FROM ( SELECT Row_Number() OVER ( ORDER BY id) AS rownumber , * FROM  t_UserOnLineState {0} ) AS T where  T.rownumber between {1} and {2} ", sqlCon, page + 1, page + pagesize));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }
        #region 权限管理相关
        // 删除权限
        public override int DelJurisdiction(string num, string rightid, string DBName)
        {
            // Removes t_RightObject rows with optype '1' whose rightid and objname (num) both
            // match. The result is the affected-row count that ExecuteNonQuery reports.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("DELETE FROM {0} WHERE {1}='{2}' and {3}='{4}' and {5}='{6}'", "t_RightObject", "optype", "1", "rightid", EscapeSqlText(rightid), "objname", EscapeSqlText(num)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }
        // 删除系统单据
        public override int DelCallPlanning(string billid, string DBName)
        {
            // The header (matched by BillId) and its lines (matched by ParentId) are deleted by
            // two DELETE statements sent as one batch in a single ExecuteNonQuery call.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
        }

        // 单据分录
        public override DataTable GetCallPlanningDetailList(int page, int pagesize, ref int count, string billid, string DBName)
        {
            string sqlCon = string.Format(" WHERE  ParentId='{0}'", EscapeSqlText(billid));
            count = Convert.ToInt32(DbHelperSQL.GetCount(DraleRa0AccSet(DBName), "  t_empBaiCusPlanI with(nolock) " + sqlCon));
            StringBuilder strSql = new StringBuilder();
            // TimeInt joins ChargeFrom and ChargeTo, each cast to nvarchar(18), with ' 到 ' between
            // them. count holds the number of lines that share this ParentId.
            strSql.Append(string.Format(" SELECT  *,cast(ChargeFrom as nvarchar(18))+' 到 '+cast(ChargeTo as nvarchar(18)) as TimeInt FROM  t_empBaiCusPlanI {0} ", sqlCon));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }

        // 单据分录指定删除
        public override int DelCallPlanningCustomer(string billid, string customerid, string num, string DBName)
        {
            // Deletes one plan line, found by ParentId = billid, Remarks = customerid and SortCode
            // = num. The later steps run only if that line was actually removed.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' and   {5}='{6}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid), "Remarks", EscapeSqlText(customerid), "SortCode", EscapeSqlText(num)));
            int highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql.ToString());
            if (highSeasnum > 0)
            {
                StringBuilder strSql2 = new StringBuilder();
                // Visit lines with the same ParentId and SortCode are deleted next. The remaining
                // plan lines are then read back in the same batch, and only the SELECT yields the
                // rows checked below.
                strSql2.Append(string.Format(" DELETE from {0} WHERE {1}='{2}' and  {3}='{4}' ", "t_empBaiCusPlanVisitI", "ParentId", EscapeSqlText(billid), "SortCode", EscapeSqlText(num)));
                strSql2.Append(string.Format(" SELECT ID FROM {0} WHERE {1}='{2}' ", "t_empBaiCusPlanI", "ParentId", EscapeSqlText(billid)));
                DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
                // When the bill has no lines left, its header row is deleted as well, so this path
                // never leaves a header without lines.
                if (data.Rows.Count == 0)
                {
                    StringBuilder strSql3 = new StringBuilder();
                    strSql3.Append(string.Format(" DELETE from {0} WHERE {1}='{2}'", "t_empBaiCusPlan", "BillId", EscapeSqlText(billid)));
                    highSeasnum = DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql3.ToString());
                }
            }
            // Returns the count from the first delete, or the header delete's count when the
            // header was removed; it is 0 when no line matched.
            return highSeasnum;

        }

        // 根据id获取明细中数量
        public override DataTable GetEmBaiCusPlanById(string billid, ref int sort, string DBName)
        {
            // Both queries filter t_empBaiCusPlanI on its BillId column. The first sets sort to
            // the highest SortCode, or 0 when there are no rows or the maximum is NULL.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format("SELECT BillId,max(SortCode) as SortCode FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            // Example: SortCodes 1, 2 and 5 give sort = 5. The second query then returns one row
            // whose ID column is 3.
            sort = data.Rows.Count > 0 && data.Rows[0]["SortCode"] != DBNull.Value ? Convert.ToInt32(data.Rows[0]["SortCode"]) : 0;
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(string.Format("SELECT BillId,count(ID) as ID FROM {0}  WHERE BillId = '{1}' GROUP BY BillId ", "t_empBaiCusPlanI", EscapeSqlText(billid)));
            data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql2.ToString()), 11);
            return data;
        }
        #endregion
        #region 最终用户系统专用删除接口，只删除子表即可
        //简单计划单删除实体
        public override int DelSimpleCallPlanning(string billid, string DBName)
        {
            // Deletes t_RightObject rows with optype '11' whose rightid and objname both equal
            // billid.
            StringBuilder strSql2 = new StringBuilder();
            strSql2.Append(string.Format("DELETE FROM {0} WHERE {1}='{2}' and {3}='{4}' and {5}='{6}'", "t_RightObject", "optype", "11", "rightid", EscapeSqlText(billid), "objname", EscapeSqlText(billid)));
            return DbHelperSQL.ExecuteNonQuery(DraleRa0AccSet(DBName), strSql2.ToString());
        }
        //简单计划单详细信息
        public override DataTable GetSimpleCallPlanningDetailList(string billid, string DBName)
        {
            // Returns every t_empBaiCusPlanI line of the bill, without paging, with the same
            // TimeInt column as GetCallPlanningDetailList.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" SELECT  *,cast(ChargeFrom as nvarchar(18))+' 到 '+cast(ChargeTo as nvarchar(18)) as TimeInt FROM  t_empBaiCusPlanI   WHERE  ParentId='{0}' ", EscapeSqlText(billid)));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }
        //新增（目标客户）
        public override DataTable GetNewSimpleCallPlanningList(string billid, string DBName)
        {
            // Same shape as GetSimpleCallPlanningDetailList, but reads the visit lines in
            // t_empBaiCusPlanVisitI.
            StringBuilder strSql = new StringBuilder();
            strSql.Append(string.Format(" SELECT  *,cast(ChargeFrom as nvarchar(18))+' 到 '+cast(ChargeTo as nvarchar(18)) as TimeInt FROM  t_empBaiCusPlanVisitI   WHERE  ParentId='{0}' ", EscapeSqlText(billid)));
            DataTable data = InSertDataTable(DbHelperSQL.GetDataSet(DraleRa0AccSet(DBName), strSql.ToString()), 11);
            return data;
        }
        #endregion
        #endregion

        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' literal: it's becomes
        /// it''s. Null stays null, and string.Format renders null as empty text.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
