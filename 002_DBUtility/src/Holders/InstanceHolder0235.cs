using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0235
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.ModelLabel;
    }
}
