/*
 * Converts any value to a string by delegating to Funcs.GetString.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions.</summary>
    internal static class ConvertPlus
    {
        /// <summary>
        /// Adds no handling beyond that call.
        /// </summary>
        public static string ToString(object value) { return Funcs.GetString(value); }
    }
}
