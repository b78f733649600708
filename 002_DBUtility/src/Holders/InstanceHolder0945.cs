using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0945
    {
        public static string Invoke(GetBTypeWaitBillGatherListModel model) => model.SearchBType;
    }
}
