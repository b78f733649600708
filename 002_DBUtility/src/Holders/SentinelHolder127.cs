using Model.JsonClass;

namespace Holders
{
    public static class SentinelHolder127
    {
        public static void Invoke(GetDispatchBillStatusListModel model, string value) => model.IsOutStorehouse = value;
        public static void Set(GetDispatchBillStatusListModel model, string value) => model.IsOutStorehouse = value;
    }
}
