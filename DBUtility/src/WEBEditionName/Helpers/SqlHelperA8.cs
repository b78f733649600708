/*
 * Calls a stored procedure by name through Ado.Set with CommandType.StoredProcedure, returning the
 * result sets as a DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Procedures of ERPA8Top_98_3.</summary>
    internal static class SqlHelperA8
    {
        public static DataSet ExecuteDataset(string connection, string procedure, SqlParameter[] parameters) { return Ado.Set(connection, procedure, parameters, CommandType.StoredProcedure); }
    }
}
