using Model.JsonClass;

namespace Holders
{
    public static class Holder025
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.Method;

        public static string Invoke(GetDispatchBillStatusListModel model) => model.Method;
    }
}
