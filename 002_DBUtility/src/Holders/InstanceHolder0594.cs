using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0594
    {
        public static void Check(GetDispatchGiveBackGoodsReportModel model, string value) => model.Leveal = value;
    }
}
