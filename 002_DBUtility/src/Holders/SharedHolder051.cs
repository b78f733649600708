using Model;

namespace Holders
{
    public static class SharedHolder051
    {
        public static string GetSerialNumber(WltKhtModel.GetKHTUserPtypeModel model) => model.UserIds;
    }
}
