namespace DBUtility
{
    /// <summary>Connection strings and SQL kept in Web.config appSettings as "section.key".</summary>
    public class DBLink
    {
        public static string P(string section, string key)
        {
            return DbConnectionProvider.Text(section + "." + key);
        }

        public static readonly DBLink Instance = new DBLink();

        /// <summary>The SQL builders of the phone interface per database kind.</summary>
        public PhoneInterfaceSql PhoneInterfaceDBMethod
        {
            get { return PhoneInterfaceSql.Default; }
        }

        public class PhoneInterfaceSql
        {
            internal static readonly PhoneInterfaceSql Default = new PhoneInterfaceSql();

            /// <summary>
            /// The statement that changes a product's prices (columns of updateSql, values) and its
            /// unit group and proportions in the phone's database of the given kind.
            /// </summary>
            public string AlterPtypeSql(int dbSupportType, string updateSql, string values, string ptypeId, string baseUnitId, string baseMore)
            {
                throw new System.NotSupportedException("DBLink.PhoneInterfaceDBMethod.AlterPtypeSql: the product price and unit update it builds for database kind " + dbSupportType + " is not in this repository.");
            }
        }
    }
}
