namespace DBUtility.WEBEditionName
{
    internal static class UtilityClass
    {
        /// <summary>The parts as one string (null parts add nothing).</summary>
        public static string StrCat(params object[] parts)
        {
            return string.Concat(parts);
        }

        /// <summary>The parts joined with single spaces (the callers pass SQL keywords and names without them).</summary>
        public static string StrCats(params object[] parts)
        {
            return string.Join(" ", parts);
        }

        /// <summary>A print-option value of the report settings text; the format of that text is not in this repository.</summary>
        public static string DBString(string settings, string key)
        {
            throw NotInRepository.Rule("UtilityClass.DBString");
        }

        /// <summary>Logs an error of a web job (the kind of log in front of the message).</summary>
        public static void WriteLog(LogType type, string message, System.Exception ex)
        {
            LogHelper.WriteLogMsg(type + " " + message, ex == null ? "" : ex.ToString());
        }
    }
}
