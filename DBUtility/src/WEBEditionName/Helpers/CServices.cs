using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>Data handlers of ERPA8Top_98_3's customer-visit jobs.</summary>
    internal static class CServices
    {
        public static CDADataHandler GetCDADataHandler(string connection)
        {
            return new CDADataHandler(connection);
        }

        internal sealed class CDADataHandler
        {
            private readonly string connection;

            public CDADataHandler(string connection)
            {
                this.connection = connection;
            }

            public DataTable InvokeQueryList(string sql)
            {
                return Ado.Set(connection, sql).ToDataTable();
            }

            public DataSet InvokeQuery(string sql)
            {
                return Ado.Set(connection, sql);
            }

            /// <summary>The number the count query returns.</summary>
            public int GetRecordCount(string sql)
            {
                return Convert.ToInt32(Ado.Value(connection, sql) ?? 0);
            }

            /// <summary>Runs the statement (a procedure call text); the number of rows it changed.</summary>
            public int InvokeStoreProcDataSet(string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }
    }
}
