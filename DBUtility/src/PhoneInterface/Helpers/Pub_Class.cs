using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Queries of the ERP V3 edition's order reports on a session.</summary>
    internal static class Pub_Class
    {
        public static DataTable GetDataTable(SqlHelperNHibernate.Session session, string sql)
        {
            return Ado.Set(session.Connection, sql);
        }

        /// <summary>True when the query returns a row.</summary>
        public static bool IsExists(SqlHelperNHibernate.Session session, string sql)
        {
            return GetDataTable(session, sql).Rows.Count > 0;
        }
    }
}
