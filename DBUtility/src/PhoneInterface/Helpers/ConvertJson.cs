/*
 * Gives the phone classes ten JSON and SQL-text helpers. Each body throws what
 * NotInRepository.Rule returns for the key "ConvertJson." plus the method name, so no call returns
 * a value. The throw comes before any argument is read, so null or empty inputs end the same way.
 */
using Model;
using System;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of ConvertJson that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class ConvertJson
    {
        public static string ContactWhereString(string strWhere, string value)
        {
            throw NotInRepository.Rule("ConvertJson.ContactWhereString");
        }

        public static string GetJsonMdataString(BelratorUpdateCustomerObject cus)
        {
            throw NotInRepository.Rule("ConvertJson.GetJsonMdataString");
        }

        public static string GetJsonColidString(string pkdata)
        {
            throw NotInRepository.Rule("ConvertJson.GetJsonColidString");
        }

        public static string GetTableString(string phoneConfigurationString)
        {
            throw NotInRepository.Rule("ConvertJson.GetTableString");
        }

        /// <summary>
        /// ToJsonByTable takes seven strings and a DataTable, but whatever they hold, the call ends
        /// in the exception named after this method.
        /// </summary>
        public static string ToJsonByTable(string v1, string v2, string v3, string v4, string v5, string v6, string v7, DataTable dc)
        {
            throw NotInRepository.Rule("ConvertJson.ToJsonByTable");
        }

        public static string GetSetString(BelratorUpdateCustomerObject cus)
        {
            throw NotInRepository.Rule("ConvertJson.GetSetString");
        }

        /// <summary>
        /// Although typed bool, it gives neither true nor false, so a caller's test of its result
        /// is never reached.
        /// </summary>
        public static bool RunProcDataReString(object value1, object value2, DataSet ds, string v)
        {
            throw NotInRepository.Rule("ConvertJson.RunProcDataReString");
        }

        public static string GetListColidString(string colid)
        {
            throw NotInRepository.Rule("ConvertJson.GetListColidString");
        }

        public static string GetListValueString(string colid)
        {
            throw NotInRepository.Rule("ConvertJson.GetListValueString");
        }

        public static string GetColidValueString(string colid)
        {
            throw NotInRepository.Rule("ConvertJson.GetColidValueString");
        }
    }
}
