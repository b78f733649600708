/*
 * Runs a stored procedure with four positional values and merges its first result table into the
 * caller's table, which it returns.
 */
using System.Data;
using DBUtility;

namespace Holders
{
    public static class PositionalProcedureTableFiller
    {
        public static DataTable CallTable(DbHelperSQL db, string procName, string hid, string cmode, string isMaxBillCodeChange, string awSequence, DataTable table)
        {
            DataSet ds = DbHelperSQL.RunProcedure(db, procName, new object[] { hid, cmode, isMaxBillCodeChange, awSequence });
            // When the procedure returns no table, the caller's table comes back unchanged.
            if (ds.Tables.Count > 0) table.Merge(ds.Tables[0]);
            return table;
        }
    }
}
