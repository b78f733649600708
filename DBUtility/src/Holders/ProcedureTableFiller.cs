using System.Data;
using DBUtility;

namespace Holders
{
    /// <summary>Runs a stored procedure on the helper's database and loads its first result into the table.</summary>
    public static class ProcedureTableFiller
    {
        public static DataTable Execute(DbHelperSQL helper, string procName, IDataParameter[] parameters, DataTable table)
        {
            table.Merge(DbHelperSQL.RunProcedure(helper.Connection, procName, parameters).Tables[0]);
            return table;
        }
    }
}
