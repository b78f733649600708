using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1318
    {
        public static string Read(GetDispatchGiveBackGoodsReportModel model) => model.OperatDepartmentId;
    }
}
