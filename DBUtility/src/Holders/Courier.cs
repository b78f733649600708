using Model.JsonClass;

namespace Holders
{
    public static class Courier
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.ExpressCode;

        public static string Invoke(GetDispatchBillStatusListModel model) => model.ExpressCode;
    }
}
