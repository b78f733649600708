using DBUtility;
using Model.JsonClass;
using System.Data;

namespace Holders
{
    /// <summary>An item's Price; CreateDataTable runs the query on the database named by its second argument.</summary>
    public static class InstanceHolder144
    {
        public static string Get(ExchangePrizeBillBody item) => item.Price;
        public static DataTable CreateDataTable(object source, string dbName, string sql) => DbHelperSQL.Query(PubConstant.GetConnectionString(dbName), sql).Tables[0];
    }
}
