using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The MELNERIA data objects DraleRa0's reports query through.</summary>
    internal static class BD_MELNERIA_BLL
    {
        internal static class Global
        {
            internal static class XQ_MTMASTER_BLL
            {
                /// <summary>The connection string of the account set.</summary>
                public static string GetDBInstance(string dbName)
                {
                    return PubConstant.GetConnectionString(dbName);
                }
            }

            internal static class BD_PUBLIC_BLL
            {
                /// <summary>Fills <paramref name="table"/> with the rows of <paramref name="sql"/> and returns it.</summary>
                public static DataTable query(string connectionString, string sql, DataTable table)
                {
                    return Ado.Fill(table ?? new DataTable(), Ado.Set(connectionString, sql).Tables[0]);
                }
            }
        }
    }
}
