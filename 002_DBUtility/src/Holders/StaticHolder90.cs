using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder90
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel m) => m.Dir;
    }
}
