/*
 * Marks one Btype row as modified or newly created by writing the 修改_新建 enum value into its
 * BtypeUpdateTag column in the named database.
 */
using System;
using System.Data.SqlClient;
using DBUtility.WEBEditionName;
using System.Data.OleDb;
using DBUtility;


namespace DBUtility.WEBEditionName
{
    ///<summary>
    ///19.0版暂时没有有新的变化，还是沿用18.5版本的程序
    ///主要是一些SQL语句的调用.
    /// 若有业务逻辑需要重写的，在这里
    ///</summary>
    class TypeTagUpdater : GMBV_18_5
    {
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Convert.ToInt32 throws on a non-numeric typeid before any SQL runs, and turns a null
            // one into 0.
            string sql = string.Format("UPDATE Btype Set BtypeUpdateTag = {0}  where BtypeID={1}"
              , (int)GMEnumBtypeSaveType.修改_新建
              , Convert.ToInt32(typeid));
            int n = SQLHelper.ExecuteSql(DbConnectionString.CreateDbConnectionString(DbName), sql);
        }
    }
}
