using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1282
    {
        public static string GetDbName(GetReceivableListReportRootObject model) => model.DbName;
    }
}
