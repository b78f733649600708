using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder108
    {
        public static string Get(GetDispatchBillStatusListModel model) => model.BeginDate;
        public static string Invoke(GetDispatchBillStatusListModel model) => model.BeginDate;
    }
}
