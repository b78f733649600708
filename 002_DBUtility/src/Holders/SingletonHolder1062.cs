using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1062
    {
        public static string Get(GetSaleDetailReportRootObject m) => m.ptype;

        public static string Read(GetSaleDetailReportRootObject m) => m.ptype;
    }
}
