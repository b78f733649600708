using DBUtility;

namespace Singletons
{
    public static class ProtectedMarker047
    {
        public static void Call(DbContext db) => db.Dispose();
    }
}
