/*
 * Checks for and deletes rows of dbo.T_Bill_Index_List by BillNumberID, in the database that
 * SQLString.BuildConnectionStringbyNum picks from DbName. Each method opens its own connection and
 * disposes it before it returns, so the two methods share no state and can be called in any order.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using DBUtility;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class Belrator_BillIndex_List
	{
        /// <summary>
        /// 判断是否存在
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool  Exists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine("select 1 from dbo.T_Bill_Index_List i");
            strSql.AppendLine("where i.BillNumberID= @BillNumberID");
            using (SqlConnection conn = new SqlConnection(SQLString.BuildConnectionStringbyNum(DbName)))
            using (SqlCommand cmd = new SqlCommand(strSql.ToString(), conn))
            {
                cmd.CommandType = CommandType.Text;
                // A null ID is sent as DBNull, and an equality test against NULL matches no row in
                // standard SQL comparison, so Exists then returns false.
                cmd.Parameters.AddWithValue("@BillNumberID", (object)BillNumberID ?? DBNull.Value);
                conn.Open();
                // ExecuteScalar gives null when the query returns no row, so any matching row
                // makes this true.
                return cmd.ExecuteScalar() != null;
            }
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="DbName"></param>
        /// <param name="BillNumberID"></param>
        /// <returns></returns>
        public bool  Delete(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendLine("delete dbo.T_Bill_Index_List ");
            strSql.AppendLine("where BillNumberID= @BillNumberID");
            int ret;
            using (SqlConnection conn = new SqlConnection(SQLString.BuildConnectionStringbyNum(DbName)))
            using (SqlCommand cmd = new SqlCommand(strSql.ToString(), conn))
            {
                cmd.CommandType = CommandType.Text;
                cmd.Parameters.AddWithValue("@BillNumberID", (object)BillNumberID ?? DBNull.Value);
                conn.Open();
                // The row count is kept so it can be read after the connection is disposed.
                ret = cmd.ExecuteNonQuery();
            }
            // Zero rows deleted returns false rather than throwing, so a missing ID is not an
            // error.
            if (ret > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
	}
}
