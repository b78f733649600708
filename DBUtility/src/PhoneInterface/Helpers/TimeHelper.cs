namespace DBUtility.PhoneInterface
{
    internal static class TimeHelper
    {
        /// <summary>The A8 system time from the account's settings (the rule is not in this repository).</summary>
        public static string GetSystemTimeByIniTime(ref string dateCorrection, ref string posDate, string database, string section, string key, string year)
        {
            throw NotInRepository.Rule("TimeHelper.GetSystemTimeByIniTime");
        }
    }
}
