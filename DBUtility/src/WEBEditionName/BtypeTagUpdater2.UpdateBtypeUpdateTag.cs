/*
 * Sets the UpdateTag column of every BodySource row in the named database to one value, using a
 * single SQL update with no row filter.
 */
using System;
using System.Data.OleDb;

namespace DBUtility.WEBEditionName
{
    internal partial class BtypeTagUpdater2 : BtypeTagUpdater
    {
        /// <summary>
        /// 更新节点更新标识
        /// </summary>
        public static void UpdateBtypeUpdateTag(string DbName, string typeid)
        {
        
                // Null typeid becomes an empty tag, and each single quote is doubled so the value
                // stays inside the SQL literal, e.g. a'b becomes a''b.
                string sSqlOleDb = "update BodySource set UpdateTag = '" + (typeid ?? string.Empty).Replace("'", "''") + "'";
                int rtnrec = UODataUtil.RunSql(DB.GetDBConnOleDb(DbName), sSqlOleDb);
        
        }

    }
}
