/*
 * Checks for and updates Pigeon rows keyed by Sn in the database named by DbName. It builds SQL
 * text with each value quoted after EscapeSql and runs it on Dao's connection string.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using DBUtility;//Please add references
using DBUtility.PhoneInterface;
using Model;
namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// 数据访问类:Pigeon
    /// </summary>
    public partial class Pigeon
    {
        public Pigeon()
        { }


        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(1) from Pigeon");
            strSql.Append(" where ");
            strSql.AppendFormat(" Sn='{0}' ", EscapeSql(model.Sn));
            return SqlMethod.Exists(Dao.GetConnectionString(DbName), strSql.ToString());
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public bool Update(string DbName, Model.Pigeon model)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Pigeon set ");
            strSql.Append("BF='" + EscapeSql(model.BF) + "',");
            strSql.Append("Max_Lng_BF='" + EscapeSql(model.Max_Lng_BF) + "',");
            strSql.Append("LogTime='" + EscapeSql(model.LogTime) + "',");
            // Sn is both set here and matched below, so it is written back unchanged; this method
            // cannot change a row's key.
            strSql.Append("Sn='" + EscapeSql(model.Sn) + "',");
            strSql.Append("wg_num='" + EscapeSql(model.wg_num) + "',");
            strSql.Append("Max_Wtemp_BF='" + EscapeSql(model.Max_Wtemp_BF) + "',");
            strSql.Append("Min_Wtemp_BF='" + EscapeSql(model.Min_Wtemp_BF) + "'");
            strSql.Append(" where ");
            strSql.AppendFormat(" Sn='{0}' ", EscapeSql(model.Sn));
            int rowsAffected = SqlMethod.ExecuteSql(Dao.GetConnectionString(DbName), strSql.ToString());
            // When several rows share the Sn, all of them are updated; the result is true when the
            // returned count is above zero.
            if (rowsAffected > 0)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Null becomes an empty string and each single quote is doubled, so a'b goes in as a''b;
        /// other types go in through their ToString.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return value == null ? string.Empty : value.ToString().Replace("'", "''");
        }
    }
}
