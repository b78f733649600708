/*
 * Marks every customer-category row in Base_BTypeB whose typeid matches as updated, running the
 * statement against the database named by the encrypted DbName.
 */
using System;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    //增加修改客户分类标记的方法
    internal partial class BtypeTagUpdater3 : TypeTagUpdater
    {
        #region facade方法注释
        /// <summary>
        /// 设置客户分类的标记
        /// </summary>
        /// <param name="DbName">账套名称</param>
        /// <param name="typeid">分类ID</param>
        #endregion
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
            // Doubles each single quote so the id fits inside a quoted SQL literal, e.g. A'1
            // becomes A''1; a null id stays null and formats as an empty string.
            string safeTypeId = typeid == null ? null : typeid.Replace("'", "''");
            string sql = string.Format("update Base_BTypeB set isUpdate=1 where typeid='{0}'", safeTypeId);
            // DbName arrives encrypted and is decrypted before being passed to ExecuteSql.
            int obj = DALFactory.DbHelperSQL.ExecuteSql(DBUtility.DESEncrypt.DecryptDES(DbName), sql);
        }
    }
}
