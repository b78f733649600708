using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder0454
    {
        public static string GetValue(GetStockAreaReportRootObject model) => model.WTypeIDList;
    }
}
