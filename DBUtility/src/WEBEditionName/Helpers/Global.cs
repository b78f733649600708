using System;

namespace DBUtility.WEBEditionName
{
    /// <summary>Settings and conversions of the base class's Access (local file) jobs.</summary>
    internal static class Global
    {
        /// <summary>The folder of the local database files: appSettings "DBFilePath" (an error names it when it is not set).</summary>
        public static string DBFilePath
        {
            get { return DbConnectionProvider.Text("DBFilePath"); }
        }

        public static string To_Str(object value)
        {
            return value == null || value == DBNull.Value ? "" : value.ToString();
        }

        public static int To_Int(object value)
        {
            int i;
            return int.TryParse(To_Str(value).Trim(), out i) ? i : 0;
        }
    }
}
