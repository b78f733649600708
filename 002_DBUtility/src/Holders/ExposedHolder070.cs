using DBUtility;

namespace Holders
{
    public static class ExposedHolder070
    {
        public static bool HasTransaction(DbContext context) => context.Transaction != null;

        public static bool Invoke(DbContext context) => context.Transaction != null;
    }
}
