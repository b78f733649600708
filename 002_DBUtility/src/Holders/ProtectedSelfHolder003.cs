using Model.JsonClass;

namespace Holders
{
    public static class ProtectedSelfHolder003
    {
        public static string Invoke(GetReviewRootObject model) => model.LoginID;
    }
}
