using System.Data;
using DBUtility;

namespace Holders
{
    public static class SingletonHolder1282
    {
        public static IDbTransaction BeginTransaction(DbContext context) => context.BeginTransaction();

        public static IDbTransaction Invoke(DbContext context) => context.BeginTransaction();
    }
}
