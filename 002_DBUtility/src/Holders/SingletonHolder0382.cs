using System.Data;
using DBUtility;

namespace Holders
{
    public static class SingletonHolder0382
    {
        public static IDbTransaction GetTransaction(DbContext db) => db.Transaction;
        public static IDbTransaction Invoke(DbContext db) => db.Transaction;
    }
}
