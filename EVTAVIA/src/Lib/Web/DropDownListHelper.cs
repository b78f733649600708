using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class DropDownListHelper
    {
        /// <summary>Runs a statement that returns no rows; the number of rows it changed.</summary>
        public static int NoQueryStatement(string connectionString, string sql)
        {
            return DbHelperSQL.ExecuteSql(connectionString, sql);
        }
    }
}
