/*
 * Converts a value to an int by delegating entirely to Funcs.GetInt.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions.</summary>
    internal static class CommonFast
    {
        /// <summary>
        /// Adds no checks of its own.
        /// </summary>
        public static int ConvertToInt32(object value) { return Funcs.GetInt(value); }
    }
}
