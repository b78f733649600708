using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>SQL on the registration database of the base class's registration jobs.</summary>
    internal static class DRANOTIX
    {
        internal static class DALDB1
        {
            public static int ExecuteNonQuery(string connection, string sql)
            {
                return Ado.Exec(connection, sql);
            }
        }

        internal static class ClaDb1
        {
            public static DataTable GetDatatable(string connection, string sql)
            {
                return Ado.Set(connection, sql).ToDataTable();
            }

            /// <summary>The first column of the first row.</summary>
            public static object GetDataResult(string connection, string sql)
            {
                return Ado.Value(connection, sql);
            }
        }
    }
}
