using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>Date text of ElvaRex_3's attendance settings.</summary>
    internal static class Util
    {
        /// <summary>The date as text: "STR_N" is the date and time as SQL Server reads it; other kinds are not in this repository.</summary>
        public static string SwitchDate(DateTime date, string kind)
        {
            if (kind == "STR_N") return date.ToString("yyyy-MM-dd HH:mm:ss");
            throw NotInRepository.Rule("Util.SwitchDate(" + kind + ")");
        }
    }
}
