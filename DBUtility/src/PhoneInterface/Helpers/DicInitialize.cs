/*
 * Creates empty string-keyed dictionaries and puts values into them by key.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The helpers of DicInitialize that the phone classes call.</summary>
    internal static class DicInitialize
    {
        public static Dictionary<string, object> Dictionary()
        {
            return new Dictionary<string, object>();
        }

        /// <summary>
        /// The indexer overwrites an existing key instead of throwing, so adding the same key twice
        /// keeps the last value. A null dictionary or a null key throws.
        /// </summary>
        public static void AddDicData(Dictionary<string, object> dataDic, string v, object value)
        {
            dataDic[v] = value;
        }

        /// <summary>
        /// This overload and the DataTable one store the value the same way; they exist only so the
        /// compiler finds a match for those argument types.
        /// </summary>
        public static void AddDicData(Dictionary<string, object> dataDic, string v, string value)
        {
            dataDic[v] = value;
        }

        public static void AddDicData(Dictionary<string, object> dataDic, string v, DataTable value)
        {
            dataDic[v] = value;
        }
    }
}
