using Model.JsonClass;

namespace Holders
{
    public static class SingletonHolder1156
    {
        public static string Get(GetDispatchBillStatusListModel m) => m.SearchColumnStr;

        public static string Invoke(GetDispatchBillStatusListModel m) => m.SearchColumnStr;
    }
}
