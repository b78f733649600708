using Model.JsonClass;

namespace Holders
{
    public static class EndDateReader
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.Brand;
    }
}
