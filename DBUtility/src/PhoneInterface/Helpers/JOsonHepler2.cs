using System;
using System.Collections.Generic;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of JOsonHepler2 that the phone classes call. Where how one works is not in this repository, it fails, naming itself.</summary>
    internal static class JOsonHepler2
    {
        public static Dictionary<string, object> RemoveEmptyItems(Dictionary<string, object> insertPtype)
        {
            foreach (string key in new List<string>(insertPtype.Keys))
            {
                if (insertPtype[key].ToNonNullString() == "") insertPtype.Remove(key);
            }
            return insertPtype;
        }

        public static void DtToDatabaseSj(Dictionary<string, object> insertPtype, string v1, string v2)
        {
            throw NotInRepository.Rule("JOsonHepler2.DtToDatabaseSj");
        }
    }
}
