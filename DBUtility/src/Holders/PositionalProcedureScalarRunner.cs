using DBUtility;
using System.Data;
using System;

namespace Holders
{
    /// <summary>Runs the stored procedure with the four values as positional arguments and returns the first cell of its result ("" when none).</summary>
    public static class PositionalProcedureScalarRunner
    {
        public static string Call(DbHelperSQL db, string procName, string hid, string cmode, string isMaxBillCodeChange, string awSequence)
        {
            DataSet ds = DbHelperSQL.RunProcedure(db, procName, new object[] { hid, cmode, isMaxBillCodeChange, awSequence });
            return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? Convert.ToString(ds.Tables[0].Rows[0][0]) : "";
        }
    }
}
