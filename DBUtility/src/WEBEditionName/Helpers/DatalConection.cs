/*
 * Holds one database name as a constant whose value is its own name text.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Databases of ERPA8Top_98_3's micro-order jobs.</summary>
    internal static class DatalConection
    {
        public const string MicroOrder = "MicroOrder";
    }
}
