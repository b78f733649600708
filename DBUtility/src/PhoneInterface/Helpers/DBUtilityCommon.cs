using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace DBUtility.PhoneInterface
{
    internal static class DBUtilityCommon
    {
        /// <summary>The request's field <paramref name="name"/> (any case) as text; "" when it has none.</summary>
        public static string GetParamValue(object model, string name)
        {
            PropertyInfo property = model == null ? null : model.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return property == null ? "" : Convert.ToString(property.GetValue(model, null)) ?? "";
        }

        /// <summary>Sets one value of the reply (replacing a value of the same name).</summary>
        public static void AddDictionary(Dictionary<string, object> dictionary, string name, object value)
        {
            dictionary[name] = value;
        }
    }
}
