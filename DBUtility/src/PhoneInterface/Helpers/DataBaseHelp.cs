using System;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DataBaseHelp that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class DataBaseHelp
    {
        public static string GetSQLManagerStatement(object sQLServer8192578, string sllStr, object sQLServer8195622)
        {
            throw NotInRepository.Rule("DataBaseHelp.GetSQLManagerStatement");
        }
    }
}
