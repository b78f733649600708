using System;
using DBUtility;

namespace ClaHelp
{
    /// <summary>The ordering service's SQL store (statements by key and category): it is not in this repository.</summary>
    public static class CSqlDic
    {
        public const string strPT_AppSql = "PT_AppSql";
        public const string strNetSql = "NetSql";

        public static string GetSqlInfo(int key, DbContext db, string category, bool cache)
        {
            throw new NotSupportedException("CSqlDic.GetSqlInfo: statement " + key + " of " + category + " is not in this repository");
        }
    }
}
