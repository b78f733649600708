using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder14
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.OperateType;
    }
}
