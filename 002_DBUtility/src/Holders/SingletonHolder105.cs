using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder105
    {
        public static string Get(GetSaleDetailReportRootObject m) => m.btype;

        public static string Read(GetSaleDetailReportRootObject m) => m.btype;
    }
}
