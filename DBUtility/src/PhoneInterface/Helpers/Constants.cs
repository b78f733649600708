namespace DBUtility.PhoneInterface
{
    /// <summary>Named values of the MD queries (not in this repository: reading one fails, naming it).</summary>
    internal static class Constants
    {
        public static string ACTION_GETMD_SQL_T_PARA_COUNT { get { return NotInRepository.Text("Constants.ACTION_GETMD_SQL_T_PARA_COUNT"); } }
    }
}
