/*
 * Reads and deletes rows of the belrator_cusStock table in a SQLite database picked by name, with
 * the connection string taken from BaseConfiguration. Each method builds SQL text, escapes the
 * string values with SqlQuote, and hands the text to SQLiteHelper. The class holds no state, so
 * its methods can be called in any order.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using DBUtility;//Please add references
using System.Data.SQLite;
namespace DBUtility.PhoneInterface
{
	/// <summary>
    /// 数据访问类:belrator_cusstock
	/// </summary>
	public partial class belrator_cusstock
    {
        public belrator_cusstock()
		{}
        #region  BasicMethod

        /// <summary>
        /// 根据单号得到状态
        /// </summary>
        public string gETsTATE(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * from belrator_cusStock ");
            strSql.Append(" where BillNumberID='" + SqlQuote(BillNumberID) + "'");
            DataTable dt = SQLiteHelper.ExecuteDataTable(BaseConfiguration.GetConnectionString(DbName), strSql.ToString());
            // An empty string is returned when no row matches. If several rows match, only the
            // first row's JSzz value is used.
            string jSzz = "";
            if (dt.Rows.Count > 0)
            {
                jSzz = dt.Rows[0]["JSzz"].ToString();
            }
            return jSzz;
        }
        /// <summary>
        /// 是否存在改订单
        /// </summary>
        public bool Exists(string DbName, string BillNumberID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from belrator_cusStock");
            strSql.Append(" where BillNumberID='" + SqlQuote(BillNumberID) + "'");
            return SQLiteHelper.Exists(BaseConfiguration.GetConnectionString(DbName), strSql.ToString());
        }
        /// <summary>
        /// 根据单号清空备库。
        /// </summary>
        public void ClearBill(string DbName, string BillType, string OrderCode, string BillNumberID)
        {
            // Only rows that match all three values are deleted. A row that matches the bill
            // number alone is kept.
            string sql = string.Format("DELETE FROM belrator_cusStock WHERE BillType='{0}' AND OrderCode='{1}' AND BillNumberID='{2}'", SqlQuote(BillType), SqlQuote(OrderCode), SqlQuote(BillNumberID));
            SQLiteHelper.ExecuteSql(BaseConfiguration.GetConnectionString(DbName), sql);
        }
        #endregion  BasicMethod

        private static string SqlQuote(string value)
        {
            // Doubling each quote keeps the value inside its SQL literal, so O'Neil becomes
            // O''Neil. A null stays null, and both concatenation and string.Format turn it into
            // empty text.
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
