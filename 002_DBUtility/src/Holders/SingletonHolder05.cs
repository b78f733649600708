using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder05
    {
        public static void Set(GetBTypeAPTotalLinearReportRootObject model, string value) => model.OABegin = value;
    }
}
