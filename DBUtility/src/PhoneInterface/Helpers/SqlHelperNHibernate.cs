using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>Sessions of the ERP V3 edition's queries: SQL text on an account set, read as tables.</summary>
    internal class SqlHelperNHibernate
    {
        /// <summary>A session on the account set <paramref name="dbName"/>.</summary>
        public Session GetSession(string dbName)
        {
            return new Session(DbConnectionProvider.Resolve(dbName));
        }

        internal sealed class Session
        {
            public Session(string connection)
            {
                Connection = connection;
            }

            /// <summary>The connection string of the session's account set.</summary>
            public string Connection { get; private set; }

            public SqlQuery CreateQuery(string sql)
            {
                return new SqlQuery(this, sql);
            }
        }

        internal sealed class SqlQuery
        {
            private readonly Session session;
            private readonly string sql;

            public SqlQuery(Session session, string sql)
            {
                this.session = session;
                this.sql = sql;
            }

            /// <summary>Runs the query: its result sets.</summary>
            public QueryResult GetResult()
            {
                return new QueryResult(Ado.Set(session.Connection, sql));
            }
        }

        internal sealed class QueryResult
        {
            private readonly DataSet sets;

            public QueryResult(DataSet sets)
            {
                this.sets = sets;
            }

            /// <summary>The result set at <paramref name="index"/> (an empty table when there is none).</summary>
            public DataTable ToDataTable(int index)
            {
                return sets.Tables.Count > index ? sets.Tables[index] : new DataTable();
            }
        }
    }
}
