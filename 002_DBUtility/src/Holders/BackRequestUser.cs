using Model.JsonClass;

namespace Holders
{
    public static class BackRequestUser
    {
        public static string Get(GetDaySaleBTypeList model) => model.User_Guid;
    }
}
