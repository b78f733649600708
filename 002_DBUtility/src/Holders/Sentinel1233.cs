using Model.JsonClass;

namespace Holders
{
    public static class Sentinel1233
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.Action;
        public static string Invoke(GetDispatchBillStatusListModel model) => model.Action;
    }
}
