using DBUtility;

namespace Holders
{
    public static class BillTypeHelper
    {
        public static string GetTableName(string billType, string dbName) => Billtype.GetBillTypeName(dbName, billType);
    }
}
