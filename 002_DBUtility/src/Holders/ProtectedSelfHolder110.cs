using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder110
    {
        public static string Get(GetDaySaleBTypeList model) => model.BarCode;
    }
}
