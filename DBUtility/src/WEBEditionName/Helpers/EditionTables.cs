/*
 * Keeps only an account-set name and opens a fresh DbContext for each query, which it disposes
 * before handing back every result table.
 */
using System;
using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>Queries on an account set that return every result table of the batch.</summary>
    internal sealed class EditionTables : IDisposable
    {
        private readonly string dbName;

        public EditionTables(string DBName)
        {
            dbName = DBName;
        }

        public DataTableSet ExecuteDataTable(string sql, object param, object transaction, object commandTimeout, CommandType commandType)
        {
            using (DbContext db = DbContext.Create(dbName))
                return db.ExecuteDataSet(sql, param, transaction, commandTimeout, commandType);
        }

        /// <summary>
        /// Left empty because each query already disposes its own context.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
