/*
 * Default-connection forms of the inherited ExecuteDataset: each passes
 * DbConnectionProvider.DefaultConnection with the caller's command type, text and parameters.
 */
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.Helper
{
    /// <summary>DBUtility.SQLHelper as callers name it under DBUtility.Helper, with the default-connection forms they use.</summary>
    public partial class SQLHelper : DBUtility.SQLHelper
    {
        public static DataTableSet ExecuteDataSet(string sql, SqlParameter[] cmdParms, CommandType commandType)
        {
            return ExecuteDataset(DbConnectionProvider.DefaultConnection, commandType, sql, cmdParms);
        }

        public static DataTableSet RunProcedure(string procName, SqlParameter[] cmdParms, string tableName, params object[] ignored)
        {
            // StoredProcedure makes procName a procedure name rather than SQL text; cmdParms are
            // passed through unchanged.
            return ExecuteDataset(DbConnectionProvider.DefaultConnection, CommandType.StoredProcedure, procName, cmdParms);
        }
    }
}
