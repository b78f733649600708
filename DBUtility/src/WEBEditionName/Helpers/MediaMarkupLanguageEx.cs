/*
 * Runs a report query and hands back its result tables through Ado.Set.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Result tables of the base class's reports.</summary>
    internal static class MediaMarkupLanguageEx
    {
        /// <summary>
        /// The helper is the target Ado.Set runs against; no SQL parameters are passed, only the
        /// SQL text and its command type.
        /// </summary>
        internal static class CMediaMarkupLanguageExtension { public static DataTableSet ExecuteDataTable(object helper, string sql, object param, object transaction, object timeout, CommandType type) { return Ado.Set(helper, sql, null, type); } }
    }
}
