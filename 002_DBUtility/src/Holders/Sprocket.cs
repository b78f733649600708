using Model;

namespace Holders
{
    public static class Sprocket
    {
        public static int GetValue(WltKhtModel.GetKHTPtypeModel m) => m.Page;

        public static int GetPage(WltKhtModel.GetKHTPtypeModel m) => m.Page;
    }
}
