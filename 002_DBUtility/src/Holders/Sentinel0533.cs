using Model.JsonClass;

namespace Holders
{
    public static class Sentinel0533
    {
        public static string GetStartDate(GetReceivableListReportRootObject model) => model.starttime;
    }
}
