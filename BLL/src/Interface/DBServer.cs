using System;

namespace BLL.Interface
{
    /// <summary>The report settings GetATypeTotalReport reads.</summary>
    internal static class DBServer
    {
        /// <summary>
        /// The name under which the report <paramref name="reportName"/> keeps its column settings:
        /// how the name is formed is not in this repository, so this fails naming itself.
        /// </summary>
        public static string GetReadTableName(string reportName)
        {
            throw new NotSupportedException("DBServer.GetReadTableName(" + reportName + "): how this is worked out is not in this repository.");
        }
    }
}
