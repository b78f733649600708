using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder32
    {
        public static string Get(GetDispatchBillStatusListModel m) => m.IsFCStatus;

        public static string Invoke(GetDispatchBillStatusListModel m) => m.IsFCStatus;
    }
}
