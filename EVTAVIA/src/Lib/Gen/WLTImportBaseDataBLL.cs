using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class WLTImportBaseDataBLL
    {
        /// <summary>Runs the statement on the account set; the number of rows it changed.</summary>
        public static int Excute(string dbName, string sql)
        {
            return DbHelperSQL.ExecuteSql(PubConstant.GetConnectionString(dbName), sql);
        }
    }
}
