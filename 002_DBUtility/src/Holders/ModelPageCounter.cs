using Model;

namespace Holders
{
    public static class ModelPageCounter
    {
        public static int GetPage(WltKhtModel.GetKHTUserPtypeModel model) => model.Page;
    }
}
