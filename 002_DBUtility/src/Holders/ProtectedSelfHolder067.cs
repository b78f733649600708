using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder067
    {
        public static string Get(TodayDataaRootObject model) => model.UserID;
    }
}
