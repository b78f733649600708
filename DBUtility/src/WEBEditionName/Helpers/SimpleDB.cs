/*
 * Ends a lease by disposing the object; a null argument throws NullReferenceException.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Leased contexts.</summary>
    internal static class SimpleDB
    {
        public static void ReleaseLease(System.IDisposable db) { db.Dispose(); }
    }
}
