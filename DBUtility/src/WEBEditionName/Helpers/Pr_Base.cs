/*
 * Turns a DataTable into JSON text with Json.NET.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Tables as JSON.</summary>
    internal static class Pr_Base
    {
        /// <summary>
        /// Json.NET writes the table as an array of row objects keyed by column name.
        /// </summary>
        public static string ToJson(DataTable table) { return Newtonsoft.Json.JsonConvert.SerializeObject(table); }
    }
}
