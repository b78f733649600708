/*
 * Runs a tree-node query against one database: the type key picks which stored SQL text to
 * execute, the node id is bound as its single parameter, and the first result table is returned.
 */
using System.Data;
using System.Data.SqlClient;
using Holders;

namespace DBUtility.WEBEditionName
{
    public partial class IxreDex_12_0 : BaseWEBEditionName
    {
        #region 节点操作
        public override DataTable GetTreeSelect(string DBName, string TypeT, string id)
        {
            string SelectSql = string.Empty;
            // The first matching key wins, and string == compares ordinally and case-sensitively,
            // so a key that differs only in case selects no query.
            if (TypeT == StringResources.GetString(329282)) SelectSql = StringResources.GetString(2906679);
            else if (TypeT == StringResources.GetString(329285)) SelectSql = StringResources.GetString(2906871);
            else if (TypeT == StringResources.GetString(329288)) SelectSql = StringResources.GetString(2907063);
            else if (TypeT == StringResources.GetString(329291)) SelectSql = StringResources.GetString(2907255);
            else if (TypeT == StringResources.GetString(120358)) SelectSql = StringResources.GetString(2907447);
            else if (TypeT == StringResources.GetString(329294)) SelectSql = StringResources.GetString(330006);
            else if (TypeT == StringResources.GetString(119805)) SelectSql = StringResources.GetString(330202);
            else if (TypeT == StringResources.GetString(329297)) SelectSql = StringResources.GetString(330396);
            // The same named parameter carrying id is bound whichever query text was chosen.
            SqlParameter ParaID = new SqlParameter(StringResources.GetString(231205), id);
            // A new helper is built on every call from the shared connection string and DBName.
            DbHelperSQL helper = new DbHelperSQL(PubConstant.ConnectionString, DBName);
            SqlParameter[] ParaList = { ParaID };
            // Only the first table of the returned DataSet is handed back, and any further result
            // sets are dropped.
            return helper.GetDataSet(SelectSql, ParaList).Tables[0];
        }

        #endregion
    }
}
