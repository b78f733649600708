using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0206
    {
        public static string GetEndDate(GetReceivableListReportRootObject model) => model.endtime;
    }
}
