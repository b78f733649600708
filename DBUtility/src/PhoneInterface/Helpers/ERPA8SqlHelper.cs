using System.Collections.Generic;
using System.Data;

namespace DBUtility.PhoneInterface
{
    /// <summary>The ERP A8 edition's stock reports on its system connection.</summary>
    internal static class ERPA8SqlHelper
    {
        /// <summary>The rows of <paramref name="sql"/>; one page of them when the options ask for it (PageIndex, PageSize).</summary>
        public static DataTable ExecuteDataTable(string connection, string sql, CommandType commandType, Dictionary<string, object> options = null)
        {
            return Ado.Page(Ado.Set(connection, sql, null, commandType), options);
        }
    }
}
