using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder1127
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.PageIndex;
    }
}
