/*
 * Exposes the default connection through an Entity whose WEBQueryStr reads
 * DbConnectionProvider.DefaultConnection on each access.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Configured connections of ElvaRex_3.</summary>
    internal static class DAHelper
    {
        internal sealed class Entity { public string WEBQueryStr { get { return DbConnectionProvider.DefaultConnection; } } }
        public static Entity GetConnectionStringsEntity() { return new Entity(); }
    }
}
