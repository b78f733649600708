using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>Runs a stored procedure on the helper's database; true once it has run (a failure throws).</summary>
    public static class StoredProcedureExecutor
    {
        public static bool Execute(DbHelperSQL helper, string procName, IDataParameter[] parameters)
        {
            DbHelperSQL.RunProcedure(helper.Connection, procName, parameters);
            return true;
        }
    }
}
