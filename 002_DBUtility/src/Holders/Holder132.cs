using Model.JsonClass;

namespace Holders
{
    public static class Holder132
    {
        public static string Invoke(AuditUserList model) => model.UserName;
    }
}
