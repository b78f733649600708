using Model;

namespace Holders
{
    public static class StaticHolder64
    {
        public static int GetPageSize(WltKhtModel.GetKHTUserPtypeModel model) => model.PageSize;
    }
}
