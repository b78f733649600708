using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0524
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.VouchId;
    }
}
