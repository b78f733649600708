using System;
using System.Data;
using System.Data.SqlClient;

namespace DBUtility.WEBEditionName
{
    /// <summary>Statements with one image parameter.</summary>
    internal static class JpegImageHelper
    {
        /// <summary>Runs sql with the bytes bound to @image; the number of rows it changed.</summary>
        public static int ExecuteNonQuery(string connection, string sql, byte[] image) { return Ado.Exec(connection, sql, new[] { new SqlParameter("@image", (object)image ?? DBNull.Value) }); }
    }
}
