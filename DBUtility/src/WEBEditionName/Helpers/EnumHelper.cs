namespace DBUtility.WEBEditionName
{
    /// <summary>Where WebEditionQueryProvider's account-file queries run.</summary>
    internal enum EDBLocation
    {
        /// <summary>The account set's own database.</summary>
        m_AccFile
    }

    internal static class EnumHelper
    {
        /// <summary>The connection string for a location of the account set.</summary>
        public static string SetConnectionString(EDBLocation location, string DBName)
        {
            return DbConnectionProvider.Resolve(DBName);
        }

        /// <summary>Kinds of subordinate user; the product's numbers are not in this repository (numbered in order).</summary>
        public enum SubordinateUserType
        {
            跟进人
        }
    }
}
