/*
 * ToInt gives 0 for null, DBNull or non-numeric text through Funcs.GetInt, and ToDB turns null
 * into DBNull.Value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Conversions of database values.</summary>
    internal static class DbTypeConvert
    {
        public static int ToInt(object value) { return Funcs.GetInt(value); }
        public static object ToDB(object value) { return value ?? DBNull.Value; }
    }
}
