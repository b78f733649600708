/*
 * Runs a query through DbHelperSQL.Query on the helper's Connection and returns a DataSet.
 */
using System.Data;
using DBUtility;

namespace EVTAVIA.Controllers
{
    public static class DataSetHelper
    {
        public static DataSet CreateDataSet_Sql(DbHelperSQL helper, string sql)
        {
            return DbHelperSQL.Query(helper.Connection, sql);
        }
    }
}
