using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Carload bill queries of ElvaRex_3.</summary>
    internal sealed class tb_CarLoadBillDal
    {
        public object GetSingle(string connection, string DBName, string sql) { return Ado.Value(DbConnectionProvider.WithCatalog(connection, DBName), sql); }

        /// <summary>The result sets of sql on the connection with its database set to DBName.</summary>
        public DataTableSet Query(string connection, string DBName, string sql) { return Ado.Set(DbConnectionProvider.WithCatalog(connection, DBName), sql); }
    }
}
