/*
 * Each call returns a new, empty SqlParameter list.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Parameter lists.</summary>
    internal static class SqlParameterFactory
    {
        public static System.Collections.Generic.List<SqlParameter> CreateList() { return new System.Collections.Generic.List<SqlParameter>(); }
    }
}
