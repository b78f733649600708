using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder126
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.IsOutStorehouse;
        public static string Invoke(GetDispatchBillStatusListModel model) => model.IsOutStorehouse;
    }
}
