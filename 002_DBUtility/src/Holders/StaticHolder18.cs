using Model.JsonClass;

namespace Holders
{
    public static class StaticHolder18
    {
        public static string Invoke(AuditUserList m) => m.UserID;
    }
}
