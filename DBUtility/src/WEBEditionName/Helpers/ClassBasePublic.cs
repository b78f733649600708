using System.Data;

namespace DBUtility.WEBEditionName
{
    internal static class ClassBasePublic
    {
        /// <summary>The ERP database of the account set: the account set itself.</summary>
        public static string GetERPDBName(string DBName)
        {
            return DBName;
        }
    }

    internal static class ERPDBGetDataTable
    {
        public static DataTable GetDataTableBaseEx(string DBName, string sql)
        {
            return Ado.Set(DBName, sql).ToDataTable();
        }
    }
}
