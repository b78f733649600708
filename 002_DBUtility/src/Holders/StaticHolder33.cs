using DBUtility;

namespace Holders
{
    public static class StaticHolder33
    {
        public static void Commit(DbContext context) => context.Commit();

        public static void Invoke(DbContext context) => context.Commit();
    }
}
