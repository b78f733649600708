using Model.JsonClass;

namespace Holders
{
    public static class SelfInstanceHolder091
    {
        public static string Invoke(GetUserSignDataUserListObject model) => model.SXDate;
    }
}
