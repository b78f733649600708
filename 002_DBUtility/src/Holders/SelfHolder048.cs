using DBUtility;

namespace Holders
{
    public static class SelfHolder048
    {
        public static void Rollback(DbContext db) => db.Rollback();
        public static void Invoke(DbContext db) => db.Rollback();
    }
}
