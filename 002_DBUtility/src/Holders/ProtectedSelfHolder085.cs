using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder085
    {
        public static string GetDbName(GetStockARTotalReport model) => model.DbName;
        public static string Invoke(GetStockARTotalReport model) => model.DbName;
        public static string Read(GetStockARTotalReport model) => model.DbName;
    }
}
