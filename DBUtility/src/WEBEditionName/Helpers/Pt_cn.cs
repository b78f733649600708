namespace DBUtility.WEBEditionName
{
    internal static class Pt_cn
    {
        /// <summary>A context on the account set.</summary>
        public static DbContext DdbObjectsFact(string DBName)
        {
            return DbContext.Create(DBName);
        }
    }
}
