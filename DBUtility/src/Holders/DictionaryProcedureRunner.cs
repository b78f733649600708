using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using DBUtility;

namespace Holders
{
    /// <summary>Runs a stored procedure with the dictionary's entries as parameters: <c>DbHelperSQL.RunProcedure(db.Connection, name, parameters)</c>.</summary>
    public static class DictionaryProcedureRunner
    {
        public static DataSet RunProcedure(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) =>
            DbHelperSQL.RunProcedure(db.Connection, procName, parameters.Select(p => (IDataParameter)new SqlParameter(p.Key, p.Value)).ToArray());
    }
}
