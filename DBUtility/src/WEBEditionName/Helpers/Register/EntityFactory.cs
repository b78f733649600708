using System.Data.SqlClient;
using Model;

namespace DBUtility
{
    /// <summary>Database helpers and the registration record writer of the registration check.</summary>
    internal sealed class EntityFactory
    {
        public static EntityFactory Create()
        {
            return new EntityFactory();
        }

        /// <summary>A helper on the database of that name (a named connection or an account set).</summary>
        public DbHelperSQL GetDb(string dbName)
        {
            return new DbHelperSQL(dbName);
        }

        /// <summary>The writer of the entity's records.</summary>
        public static RegisterDal GetDal(string entityName)
        {
            return new RegisterDal(entityName);
        }

        internal sealed class RegisterDal
        {
            private readonly string table;

            public RegisterDal(string table)
            {
                this.table = table;
            }

            /// <summary>
            /// Adds the registration the server confirmed to the entity's table (columns named as
            /// the model's fields, and virtualname) of the account set.
            /// </summary>
            public int SaveRegister(Belrator_Register model, string virtualname, string DbName)
            {
                string sql = "insert into [" + table.Replace("]", "]]") + "](Oemcode, DateTimes, BusinessPhone, RightRank, CompanyName, Mobile, virtualname)"
                    + " values(@Oemcode, @DateTimes, @BusinessPhone, @RightRank, @CompanyName, @Mobile, @virtualname)";
                return Ado.Exec(DbName, sql, new[]
                {
                    P("@Oemcode", model.Oemcode), P("@DateTimes", model.DateTimes), P("@BusinessPhone", model.BusinessPhone),
                    P("@RightRank", model.RightRank), P("@CompanyName", model.CompanyName), P("@Mobile", model.Mobile), P("@virtualname", virtualname)
                });
            }

            private static SqlParameter P(string name, string value)
            {
                return new SqlParameter(name, (object)value ?? System.DBNull.Value);
            }
        }
    }
}
