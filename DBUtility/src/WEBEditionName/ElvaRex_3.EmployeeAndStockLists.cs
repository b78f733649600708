/*
 * Both methods read a list from the database named by DBName and return it as a DataTable. When
 * SearchCondition equals a fixed resource value, one query without parameters returns the whole
 * list and Total is left as the caller passed it. Otherwise a count query sets Total, then a paged
 * query returns one page. The paged query uses the same parameters and where fragment as the count
 * query. All SQL text and parameter names are read from StringResources.
 */
using System.Data;
using System.Data.SqlClient;
using Holders;
using static Model.Belrator_Select_Model;
namespace DBUtility.WEBEditionName
{
    partial class ElvaRex_3 : BaseWEBEditionName
    {
        public override DataTable GetEmployeeList(EmployeeListModel data, ref int Total, string DBName)
        {
            DataTable t = new DataTable();
            string sql = "";
            // Total is not assigned on this branch.
            if (data.SearchCondition == StringResources.GetString(1201010))
            {
                sql = string.Format(StringResources.GetString(1204188));
                t = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
            }
            else
            {
                // The search text is wrapped on both sides with the same resource string, and an
                // empty or null ApproveType falls back to a resource default.
                SqlParameter[] paramList = new SqlParameter[]
                {
                    new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.EpNameSearch + StringResources.GetString(139251)),
                    new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.ApproveType) ? StringResources.GetString(151408) : data.ApproveType)
                };
                // The where fragment is chosen by whether the search text is empty, and both
                // queries share it so Total matches the rows being paged.
                string where = "";
                //人员编码、姓名
                if (!string.IsNullOrEmpty(data.EpNameSearch))
                {
                    where += StringResources.GetString(1204812);
                }
                else
                {
                    where += StringResources.GetString(1204988);
                }
                string countSql = StringResources.GetString(1205029) + where;
                DataTable countTable = DtHelper.GetWebSQLHelper(DBName).Query(countSql, paramList).Tables[0];
                // The cast unboxes the first cell, so the count query must yield an int, or an
                // InvalidCastException is thrown.
                Total = (int)countTable.Rows[0][0];
                // The format arguments are the where fragment, the page size and the row offset
                // (PIndex - 1) * PSize, so PIndex counts from 1: PIndex 3 with PSize 20 gives
                // offset 40.
                sql = string.Format(StringResources.GetString(1205399), where, data.PSize, (data.PIndex - 1) * data.PSize);
                t = DtHelper.GetWebSQLHelper(DBName).Query(sql, paramList).Tables[0];
            }
            return t;
        }
        /// <summary>
        /// Follows the same two paths as GetEmployeeList, filtering on StockNameSearch with its own
        /// resource queries.
        /// </summary>
        public override DataTable GetStockList(StockListModel data, ref int Total, string DBName)
        {
            DataTable t = new DataTable();
            string sql = "";
            if (data.SearchCondition == StringResources.GetString(1201010))
            {
                sql = string.Format(StringResources.GetString(1207045));
                t = DtHelper.GetWebSQLHelper(DBName).Query(sql).Tables[0];
            }
            else
            {
                SqlParameter[] paramList = new SqlParameter[]
                {
                    new SqlParameter(StringResources.GetString(1202039), StringResources.GetString(139251) + data.StockNameSearch + StringResources.GetString(139251)),
                    new SqlParameter(StringResources.GetString(151395), string.IsNullOrEmpty(data.ApproveType) ? StringResources.GetString(151408) : data.ApproveType)
                };
                string where = "";
                if (!string.IsNullOrEmpty(data.StockNameSearch))
                {
                    where += StringResources.GetString(1207655);
                }
                else
                {
                    where += StringResources.GetString(1207831);
                }
                string countSql = StringResources.GetString(1207872) + where;
                DataTable countTable = DtHelper.GetWebSQLHelper(DBName).Query(countSql, paramList).Tables[0];
                Total = (int)countTable.Rows[0][0];
                // Paging works as in the employee list: PIndex 1 gives offset 0.
                sql = string.Format(StringResources.GetString(1208242), where, data.PSize, (data.PIndex - 1) * data.PSize);
                t = DtHelper.GetWebSQLHelper(DBName).Query(sql, paramList).Tables[0];
            }
            return t;
        }
    }
}
