using Model;

namespace Holders
{
    public static class SingletonHolder0015
    {
        public static string GetValue(WltKhtModel.GetKHTUserPtypeModel model) => model.OrderBy;
    }
}
