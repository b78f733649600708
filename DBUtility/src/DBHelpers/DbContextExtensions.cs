using System;
using System.Data;

namespace DBUtility
{
    /// <summary>
    /// Instance forms of DbContext whose names are also a static member or a property of it.
    /// </summary>
    public static class DbContextExtensions
    {
        /// <summary>db.GetContext(name) / db.CreateContext(name): a new context on that database.</summary>
        public static DbContext GetContext(this DbContext db, string dbName)
        {
            return DbContext.Create(dbName);
        }

        public static DbContext CreateContext(this DbContext db, string dbName)
        {
            return DbContext.Create(dbName);
        }

        /// <summary>Runs work in a transaction of the context.</summary>
        public static int DbTransaction(this DbContext db, Func<IDbTransaction, int> work)
        {
            IDbTransaction tran = db.BeginTransaction();
            try
            {
                int result = work(tran);
                db.Commit();
                return result;
            }
            catch
            {
                db.Rollback();
                throw;
            }
        }
    }
}
