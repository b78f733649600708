namespace DBUtility.WEBEditionName
{
    /// <summary>
    /// Helpers by account-set name for IxreDex_12_0 and PunchListQuery (in this namespace the name
    /// stands before the namespace DBUtility.DBManager).
    /// </summary>
    internal static class DBManager
    {
        /// <summary>A helper bound to the account set.</summary>
        public static DbHelperSQL DBHelperByDBName(string DBName) { return new DbHelperSQL(DBName); }

        /// <summary>The connection string of the account set.</summary>
        public static string GetFormatConnectionStr(string DBName) { return DbConnectionProvider.Resolve(DBName); }

        /// <summary>The column SQL of the bill-print enumerations of the helper's account set; its text is not in this repository.</summary>
        public static string GetDbEnumMsgColumnSql(this DbHelperSQL helper)
        {
            return NotInRepository.Text("DBManager.GetDbEnumMsgColumnSql");
        }
    }
}
