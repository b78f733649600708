using System.Collections.Generic;

namespace DBUtility.WEBEditionName
{
    internal static class CommonFuncVBS
    {
        /// <summary>The items of list joined by separator ("" joins them with commas).</summary>
        public static string ArrayListToString(List<string> list, string separator)
        {
            if (list == null)
                return "";
            return string.Join(string.IsNullOrEmpty(separator) ? "," : separator, list);
        }
    }
}
