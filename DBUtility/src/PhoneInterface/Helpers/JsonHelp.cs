using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of JsonHelp that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class JsonHelp
    {
        public static object DataTableToJsonSql(DataTable getdt)
        {
            throw NotInRepository.Rule("JsonHelp.DataTableToJsonSql");
        }
    }
}
