using Model.JsonClass;

namespace Holders
{
    public static class InstanceHolder0993
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.UserId;

        public static string Invoke(GetDispatchBillStatusListModel model) => model.UserId;
    }
}
