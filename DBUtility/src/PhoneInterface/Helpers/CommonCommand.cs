namespace DBUtility.PhoneInterface
{
    internal static class CommonCommand
    {
        /// <summary>Runs <paramref name="sql"/> with the helper; the rows it changed.</summary>
        public static int ExecuteSql(DbHelperSQL helper, string sql)
        {
            return helper.ExecuteSql(sql);
        }
    }
}
