using Model;

namespace Holders
{
    public static class ExposedHolder103
    {
        public static string GetFrom(WltKhtModel.GetKHTPtypeModel model) => model.ParID;

        public static string GetValue(WltKhtModel.GetKHTPtypeModel model) => model.ParID;
    }
}
