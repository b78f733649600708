using Model.JsonClass;

namespace Holders
{
    public static class Hinge
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.Classify;
    }
}
