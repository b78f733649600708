using System;
using System.Data;
using System.Data.Common;

namespace DBUtility
{
    /// <summary>
    /// 封装的数据库连接及事务
    /// </summary>
    public partial class DbContext : IDbConnection, IDisposable
    {
        private object _syncObject = new object();

        public DbContext(IDbConnection dbConnection)
        {
            if (dbConnection == null)
            {
                // A null connection is rejected here so every member can delegate to it without
                // checks.
                throw new NullReferenceException("DbConnection Is Null.");
            }
            this.Connection = dbConnection;
        }

        #region IDbConnection 成员

        private IDbConnection Connection
        {
            get;
            set;
        }

        public IDbTransaction Transaction
        {
            get;
            private set;
        }

        public string ConnectionString
        {
            get
            {
                return this.Connection.ConnectionString;
            }
            set
            {
                this.Connection.ConnectionString = value;
            }
        }

        public string Database
        {
            get { return this.Connection.Database; }
        }

        public ConnectionState State
        {
            get
            {
                return this.Connection.State;
            }
        }

        public int ConnectionTimeout
        {
            get
            {
                return this.Connection.ConnectionTimeout;
            }
        }

        public void ChangeDatabase(string databaseName)
        {
            this.Connection.ChangeDatabase(databaseName);
        }

        public IDbCommand CreateCommand()
        {
            return this.Connection.CreateCommand();
        }

        public void Open()
        {
            // Opening only from Closed makes a repeated Open call a no-op instead of a provider
            // error.
            if (this.State == ConnectionState.Closed)
                this.Connection.Open();
        }

        public void Close()
        {
            lock (_syncObject)
            {
                // The open transaction is ended before the connection closes, so it never outlives
                // the connection it runs on; this runs under the lock, so concurrent Close calls
                // do not both end it.
                this.EndTransaction();
                if (this.State != ConnectionState.Closed)
                {
                    this.Connection.Close();
                }
            }
        }

        public IDbTransaction BeginTransaction()
        {
            // The parameterless overload always uses Serializable, the strictest isolation level,
            // so it can block other sessions more than the provider's default would.
            return this.BeginTransaction(IsolationLevel.Serializable);
        }

        #endregion

        private void Dispose(Boolean disposing)
        {
            if (disposing)
            {
                // The transaction is ended first because disposing the connection underneath it
                // would leave the transaction object holding a dead connection.
                this.EndTransaction();
                this.Connection.Dispose();
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }
}
