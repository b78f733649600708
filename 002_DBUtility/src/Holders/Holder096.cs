using Model.JsonClass;

namespace Holders
{
    public static class Holder096
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.ViewState;
    }
}
