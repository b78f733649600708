using Model;

namespace Holders
{
    public static class ExposedHolder103
    {
        public static string GetFrom(is.WltKhtModel.GetKHTPtypeModel model) => model.ParID;

        public static string GetValue(is.WltKhtModel.GetKHTPtypeModel model) => model.ParID;
    }
}
