/*
 * Reads every row of jxc_system_version from the database named by the caller, newest CreateTime
 * first, and returns them as a DataTable.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.PhoneInterface
{
    public partial class TestVersion
    {
        public DataTable GetList(string DbName)
        {
            DataTable dt = new DataTable();

            string sql = "select VersionCode,VersionName,FilePath,UpdateMemo,Configer,CreateTime from jxc_system_version  order by CreateTime desc";
            dt = DbHelperSQL.Query(DbName, sql).Tables[0];
            return dt;
        }
    }

}
