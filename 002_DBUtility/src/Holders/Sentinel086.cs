using DBUtility.WEBEditionName;

namespace Holders
{
    public static class Sentinel086
    {
        public static string Build(BaseWEBEditionName self, bool isLike, string column, string value) => self.StrConverToWhereLikes(isLike, column, value);
        public static string BuildCondition(BaseWEBEditionName self, bool isLike, string column, string value) => self.StrConverToWhereLikes(isLike, column, value);
        public static string BuildFilter(BaseWEBEditionName self, bool isLike, string column, string value) => self.StrConverToWhereLikes(isLike, column, value);
        public static string BuildWhere(BaseWEBEditionName self, bool isLike, string column, string value) => self.StrConverToWhereLikes(isLike, column, value);
        public static string Invoke(BaseWEBEditionName self, bool isLike, string column, string value) => self.StrConverToWhereLikes(isLike, column, value);
    }
}
