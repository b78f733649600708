using System.Collections;
using System.Data;
using System.Data.SqlClient;
using System.Text.RegularExpressions;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// IxreDex 12.7, the base of 12.8, 12.9 and 13.0: the table and column look-ups their
    /// SQLite fill and reports share.
    /// </summary>
    internal class IxreDex_12_7 : IxreDex_12_6
    {
        public IxreDex_12_7()
        {
        }

        /// <summary>Runs <paramref name="strSql"/> on the account-set database <paramref name="DbName"/>.</summary>
        protected DataTable QueryDataTable(string DbName, string strSql)
        {
            return DbHelperSQL.Query(PubConstant.GetConnectionString(DbName), strSql, new DataTable());
        }

        /// <summary>
        /// The column list of table <paramref name="tableName"/> of the database, comma-separated
        /// and bracketed, in column order ("[typeid],[usercode],...").
        /// </summary>
        protected string GetColumns(string tableName, string DbName)
        {
            DataTable dt = DbHelperSQL.Query(PubConstant.GetConnectionString(DbName),
                "SELECT COLUMN_NAME FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @TableName ORDER BY ORDINAL_POSITION",
                new DataTable(), new SqlParameter("@TableName", tableName));
            string[] names = new string[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                names[i] = "[" + dt.Rows[i][0].ToString().Replace("]", "]]") + "]";
            }
            return names.Length == 0 ? "*" : string.Join(",", names);
        }

        /// <summary>Every row of the basic-data table <paramref name="tableName"/> (a table name of the code, such as "P_ZDtypeinfo").</summary>
        protected DataTable GetBasePTypeDateTableForModel(string DbName, string tableName)
        {
            if (!Regex.IsMatch(tableName ?? "", @"^[A-Za-z_][A-Za-z0-9_]*$"))
            {
                throw new System.ArgumentException("Not a table name: " + tableName, "tableName");
            }
            DataTable dt = QueryDataTable(DbName, "SELECT * FROM [dbo].[" + tableName + "]");
            dt.TableName = tableName;
            return dt;
        }

        /// <summary>The rest of the SQLite fill after the 12.8/12.9 extras: the 12.0 fill.</summary>
        protected bool Belrator_PriceType_BasicInfoData_FillSqliteAttribute2(string DbName, string connectstr,
            string typeid, string EditionName, string xiwamaxnumber, ArrayList TN)
        {
            return base.Belrator_PriceType_BasicInfoData_FillSqlite(DbName, connectstr, typeid, EditionName, xiwamaxnumber, TN);
        }
    }
}
