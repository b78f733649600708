using DBUtility;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data;
using System.Linq;

namespace Holders
{
    /// <summary>Runs a stored procedure with the dictionary's entries as parameters (as Sentinel1134 does).</summary>
    public static class Lichen
    {
        public static DataSet Execute(DbHelperSQL db, string procName, DataTable table, Dictionary<string, object> parameters) => DbHelperSQL.RunProcedure(db.Connection, procName, parameters.Select(p => (IDataParameter)new SqlParameter(p.Key, p.Value)).ToArray());
    }
}
