using Model;

namespace Holders
{
    public static class KilnToken
    {
        public static int GetValue(WltKhtModel.GetKHTPtypeModel model) => model.PageSize;
        public static int GetPageSize(WltKhtModel.GetKHTPtypeModel model) => model.PageSize;
    }
}
