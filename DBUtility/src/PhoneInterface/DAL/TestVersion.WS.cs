using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Every app version row with its id (the BLL's TestVersion.GetList joins the ids).</summary>
    public partial class TestVersion
    {
        public DataTable GetALLList(string DbName)
        {
            string sql = "select id,VersionCode,VersionName,FilePath,UpdateMemo,Configer,CreateTime from jxc_system_version order by CreateTime desc";
            return DbHelperSQL.Query(DbName, sql).Tables[0];
        }
    }
}
