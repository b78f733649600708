/*
 * Looks up pigeon member login IDs by formatting a stored SQL text with one caller value and
 * running it against the database named by the caller. Both methods escape the value, build the
 * connection from the shared connection string, and return a single table picked from the
 * resulting DataSet.
 */
using System.Data;
using DBUtility;
using Model;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Web;
using Holders;

namespace BLL.Interface
{
    public class Belrator_ManageNoticeBLL : BaseInterfaceBLL
    {
        public Belrator_ManageNoticeBLL()
        {
        }

        /// <summary>
        /// 获取下发飞行记录中的所有鸽子会员号
        /// </summary>
        /// <param name="DbName">数据库名称</param>
        /// <param name="NoticeID">公告ID</param>
        /// <returns></returns>
        public DataTable GetPigeonLoginId(string DbName, string NoticeID)
        {
            // Doubling single quotes escapes apostrophes in NoticeID as in a SQL string literal; a
            // null NoticeID formats as empty text.
            string sqlWhere = string.Format(StringTable.GetMessage(43752), NoticeID == null ? null : NoticeID.Replace("'", "''"));
            return DBUtility.DbHelperSQL.Query(ConnectionFactory.Invoke(DBUtility.DbHelperSQL.ConnectionString, DbName), sqlWhere).Tables[BinaryBlobReader.ToEnumValue(8280)];
        }

        /// <summary>
        /// 获取放飞记录中鸽子会员号
        /// </summary>
        /// <param name="DBName">数据库名称</param>
        /// <param name="loginID">会员号</param>
        /// <returns></returns>
        public DataTable GetPigeonLoginIdByID(string DBName, string loginID)
        {
            string sqlWhere = string.Format(StringTable.GetMessage(44704), loginID == null ? null : loginID.Replace("'", "''"));
            // loginID is escaped and formatted the same way as in GetPigeonLoginId.
            return DBUtility.DbHelperSQL.Query(ConnectionFactory.Invoke(DBUtility.DbHelperSQL.ConnectionString, DBName), sqlWhere).Tables[BinaryBlobReader.ToEnumValue(8284)];

        }




    }
}
