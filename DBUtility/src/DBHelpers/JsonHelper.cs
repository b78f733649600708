/*
 * Wraps Newtonsoft.Json. Most methods are alternative names for one JsonConvert.SerializeObject
 * call with default settings, one deserializes to T, one maps DataTable rows onto T, and one
 * builds a flat JSON object from a key/value array. Three methods always throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;

namespace DBUtility
{
    /// <summary>JSON with Newtonsoft.Json (DataTable as an array of row objects).</summary>
    public class JsonHelper
    {
        /// <summary>
        /// Every serializer name down to ObjectToJSON makes the same call, so for equal input they
        /// all give equal text.
        /// </summary>
        public static string SerializeObject(object value) { return JsonConvert.SerializeObject(value); }

        public static string Serialize(object value) { return JsonConvert.SerializeObject(value); }

        public static string JsonSerializer(object value) { return JsonConvert.SerializeObject(value); }

        public static string JsonStrSerialize(object value) { return JsonConvert.SerializeObject(value); }

        public static string ToJson(object value) { return JsonConvert.SerializeObject(value); }

        public static string Encode(object value) { return JsonConvert.SerializeObject(value); }

        public static string ConvertObjectToJson(object value) { return JsonConvert.SerializeObject(value); }

        public static string ObjectToJson(object value) { return JsonConvert.SerializeObject(value); }

        public static string ObjectToJSON(object value) { return JsonConvert.SerializeObject(value); }

        /// <summary>
        /// Newtonsoft writes a DataTable as an array of objects, one per row, keyed by column name.
        /// </summary>
        public static string DataTableToJson(DataTable table) { return JsonConvert.SerializeObject(table); }

        public static string DataTableToJSON(DataTable table) { return JsonConvert.SerializeObject(table); }

        public static T DeserializeJsonToObject<T>(string json) { return JsonConvert.DeserializeObject<T>(json); }

        /// <summary>The rows as T (matched by column name).</summary>
        public static List<T> DataTableConverterList<T>(DataTable table)
        {
            // Round-trips through JSON so that T's properties are matched to column names. A null
            // table serializes to "null", which deserializes to null, and the ?? then turns that
            // into an empty list.
            return JsonConvert.DeserializeObject<List<T>>(JsonConvert.SerializeObject(table)) ?? new List<T>();
        }

        /// <summary>A JSON object from key, value, key, value, ...</summary>
        public static string BulidJsonParam(string[] keysAndValues)
        {
            Dictionary<string, string> d = new Dictionary<string, string>();
            // Reads pairs two at a time. An odd trailing key is dropped and a repeated key keeps
            // its last value, e.g. [a,1,b,2,a,3] gives {"a":"3","b":"2"}. A null array throws, and
            // so does a null key.
            for (int i = 0; i + 1 < keysAndValues.Length; i += 2) d[keysAndValues[i]] = keysAndValues[i + 1];
            return JsonConvert.SerializeObject(d);
        }

        // The three below shape results in a layout (or SQL) that is not in this repository, so
        // they refuse instead of guessing.

        public static object DataTableToJsonByDI(int code, string message, DataTable table)
        {
            // Callers get an exception instead of a result. The same holds for the next two
            // methods.
            throw new NotSupportedException("JsonHelper.DataTableToJsonByDI: the result layout is not in this repository.");
        }

        public static object DataTableToJsonByJN(int count, string message, DataTable table, int total)
        {
            throw new NotSupportedException("JsonHelper.DataTableToJsonByJN: the result layout is not in this repository.");
        }

        public static string MakeInStr(int start, int count)
        {
            throw new NotSupportedException("JsonHelper.MakeInStr: the value list it builds is not in this repository.");
        }
    }
}
