using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0122
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.Master;
    }
}
