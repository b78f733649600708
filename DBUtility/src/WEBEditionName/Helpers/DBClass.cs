using System.Data;

namespace DBUtility.WEBEditionName
{
    /// <summary>The registration tables and account-set helpers of the base class's registration jobs.</summary>
    internal static class DBClass
    {
        /// <summary>The suffix of the registration table's name; not in this repository.</summary>
        public static string virtual_MaxAssemblyMinute
        {
            get { return NotInRepository.Text("DBClass.virtual_MaxAssemblyMinute"); }
        }

        /// <summary>A helper on each account set, by its name.</summary>
        public static readonly EditionDbIndex dicMapEdition = new EditionDbIndex();

        internal sealed class EditionDbIndex
        {
            public EditionDb this[string DBName]
            {
                get { return new EditionDb(DBName); }
            }
        }

        internal sealed class EditionDb
        {
            private readonly string dbName;

            public EditionDb(string DBName)
            {
                dbName = DBName;
            }

            public DataSet Query(string sql)
            {
                return Ado.Set(dbName, sql);
            }

            public int Execute(string sql)
            {
                return Ado.Exec(dbName, sql);
            }
        }

        internal static class CompanyTables
        {
            /// <summary>The company's name of a shared table; the naming rule is not in this repository.</summary>
            public static string GetReplaceTablename(string table, string virtualName = null, string prefix = null)
            {
                throw NotInRepository.Rule("DBClass.CompanyTables.GetReplaceTablename");
            }
        }
    }
}
