using Model;

namespace Holders
{
    public static class SingletonHolder1413
    {
        public static void SetValue(WltKhtModel.GetKHTPtypeModel m, string value) => m.KHTGUID = value;

        public static void SetFrom(WltKhtModel.GetKHTPtypeModel m, string value) => m.KHTGUID = value;
    }
}
