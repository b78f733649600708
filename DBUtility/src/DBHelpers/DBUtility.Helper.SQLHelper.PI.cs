using System.Data;
using System.Data.SqlClient;

namespace DBUtility.Helper
{
    /// <summary>The call shapes that only the phone interface classes (PhoneInterface) use.</summary>
    public partial class SQLHelper
    {
        /// <summary>The stored procedure on the default connection, its parameters given as IDataParameter (SqlParameter) values.</summary>
        public static DataTableSet RunProcedure(string procName, IDataParameter[] cmdParms, string tableName, params object[] ignored)
        {
            SqlParameter[] parameters = new SqlParameter[cmdParms == null ? 0 : cmdParms.Length];
            for (int i = 0; i < parameters.Length; i++) parameters[i] = (SqlParameter)cmdParms[i];
            return RunProcedure(procName, parameters, tableName, ignored);
        }
    }
}
