using System.Data;
using Model.JsonClass;

namespace DBUtility.PhoneInterface
{
    /// <summary>
    /// Base of BasePhoneInterface: opening a request's account-set database and running a
    /// parameterised command on it.
    /// </summary>
    public abstract class BaseCore
    {
        /// <summary>A connection to the request's account-set database (its DBName); the caller disposes it.</summary>
        protected DbContext DB(PubInterModel model)
        {
            return PhoneFactory.Instance().GetDalUserDataBase(model.DBName);
        }

        /// <summary>Runs commands on an open DbContext.</summary>
        protected static class DbCore
        {
            /// <summary>The rows a query returns.</summary>
            public static DataTable PrepareParamsCommand(DbContext db, string sql, IDataParameter[] parameters,
                IDbTransaction transaction, int? commandTimeout, CommandType commandType)
            {
                using (IDbCommand cmd = Create(db, sql, parameters, transaction, commandTimeout, commandType))
                using (IDataReader reader = cmd.ExecuteReader())
                {
                    DataTable dt = new DataTable();
                    dt.Load(reader);
                    return dt;
                }
            }

            /// <summary>Runs a command and returns the number of rows it changed.</summary>
            public static int ExecuteParamsCommand(DbContext db, string sql, IDataParameter[] parameters,
                IDbTransaction transaction, int? commandTimeout, CommandType? commandType)
            {
                using (IDbCommand cmd = Create(db, sql, parameters, transaction, commandTimeout, commandType ?? CommandType.Text))
                {
                    return cmd.ExecuteNonQuery();
                }
            }

            private static IDbCommand Create(DbContext db, string sql, IDataParameter[] parameters,
                IDbTransaction transaction, int? commandTimeout, CommandType commandType)
            {
                if (db.State != ConnectionState.Open)
                {
                    db.Open();
                }
                IDbCommand cmd = db.CreateCommand();
                cmd.CommandText = sql;
                cmd.CommandType = commandType;
                if (transaction != null)
                {
                    cmd.Transaction = transaction;
                }
                if (commandTimeout.HasValue)
                {
                    cmd.CommandTimeout = commandTimeout.Value;
                }
                foreach (IDataParameter parameter in parameters ?? new IDataParameter[0])
                {
                    cmd.Parameters.Add(parameter);
                }
                return cmd;
            }
        }
    }
}
