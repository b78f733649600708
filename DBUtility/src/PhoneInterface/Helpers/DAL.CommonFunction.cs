namespace DAL
{
    /// <summary>The 12.0 edition's system settings. Where they are kept is not in this repository: it fails, naming itself.</summary>
    internal static class CommonFunction
    {
        public static string GetSysSetting(string connection, string key)
        {
            throw DBUtility.NotInRepository.Rule("DAL.CommonFunction.GetSysSetting");
        }
    }
}
