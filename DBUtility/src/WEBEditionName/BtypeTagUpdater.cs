/*
 * Builds a numbered SQL statement from the type id and runs it against the named database.
 */
namespace DBUtility.WEBEditionName
{
    class BtypeTagUpdater : TagUpdaterBase
    {
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {  //更新 类型修改标记
            string sql = (new PF()).PUB_GetSqlOne(1687902, (new PF()).InStr(typeid));
            // Any returned count is ignored.
            CMBLL.ICHelp.NetHelper.ExecuteNonQuery(XSqlHelper.GetConnStr(DbName), sql);
        }
    }
}
